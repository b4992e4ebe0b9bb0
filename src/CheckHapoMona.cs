/*
 * Activates the object on any frame where its stored counter is one or more.
 */
using UnityEngine;

public class CheckHapoMona : MonoBehaviour
{
	public GameObject hapo;

	void LateUpdate () {
		if (PlayerPrefs.GetInt ("Hapo Mona kolbe") >= 1) {
			hapo.SetActive (true);
		}
	}
}
