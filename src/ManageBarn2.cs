/*
 * Activates entries 0 through the saved Heyvon count, for example entries 0, 1 and 2 for a count
 * of 2.
 */
using UnityEngine;

public class ManageBarn2 : MonoBehaviour {
	public GameObject[] HeyvonOYonjash;
	public string Heyvon;
	void Start () {
		for (int i = 0; i < HeyvonOYonjash.Length; i++) {
			if (PlayerPrefs.GetInt (Heyvon) >= i) {
				HeyvonOYonjash [i].SetActive (true);
			}
		}

	}
}
