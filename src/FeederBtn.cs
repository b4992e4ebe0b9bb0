/*
 * Shows btn while touching a Feeder-tagged collider and remembers its PutFeeder, so QazaBzar feeds
 * that feeder; leaving hides btn and clears it.
 */
using UnityEngine;

public class FeederBtn : MonoBehaviour {
	PutFeeder YonjeCod;
	public GameObject btn;
	public GameObject NoYonje;
	public bool Don;

	void OnTriggerStay2D(Collider2D other) {
		if (other.tag == "Feeder") {
			YonjeCod = other.GetComponent<PutFeeder> ();
			btn.SetActive (true);
		}
	}

	void OnTriggerExit2D(Collider2D other) {
		if (other.tag == "Feeder") {
			YonjeCod = null;
			btn.SetActive (false);
		}
	}

	public void QazaBzar () {
		YonjeCod.put ();

	}
}
