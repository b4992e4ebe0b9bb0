/*
 * Calls put on every listed PutFeeder whose parent object is itself active.
 */
using UnityEngine;

public class AoutoFeeder : MonoBehaviour {
	public PutFeeder[] putCode;

	public void Aoutmat() {
		for (int i = 0; i < putCode.Length; i++) {
			if (putCode [i].gameObject.transform.parent.gameObject.activeSelf) {
				putCode [i].put ();
			}

		}
	}
}
