/*
 * Activates the first N Abdooni objects at start, N being the count saved under esm.
 */
using UnityEngine;

public class AbdooniCheck : MonoBehaviour {
	int AbdooniNum ;
	public GameObject[] Abdooni;
	public string esm;

	void Start () {
		AbdooniNum = PlayerPrefs.GetInt (esm);
		if (AbdooniNum > 0) {
			for (int i = 0; i < AbdooniNum; i++) {
				Abdooni [i].SetActive (true);
			}
		}
		
	}
}
