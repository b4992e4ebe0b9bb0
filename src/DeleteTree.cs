/*
 * Destroys this object at start when the count saved under esm is positive.
 */
using UnityEngine;

public class DeleteTree : MonoBehaviour {
	public string esm;
	void Start () {
		if (PlayerPrefs.GetInt (esm) >= 1) {

			Destroy (gameObject);
		}
		
	}
}
