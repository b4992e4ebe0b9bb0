/*
 * Shows the Gav object once the saved Gav count reaches adad.
 */
using UnityEngine;

public class BarnManager : MonoBehaviour {
	public GameObject Gav;
	public int adad;

	void Start () {
		if (PlayerPrefs.GetInt ("Gav") >= adad) {
			Gav.SetActive (true);
		}
	}
}
