/*
 * Shared action button for Cow and Sheep tags: while touching one, btn shows only if it is not yet
 * milked or sheared. Bedosh then calls doshidan or PashmZani on the stored component.
 */
using UnityEngine;

public class MilkBtn : MonoBehaviour {
	GetMilk MilkCode;
	SheepHarvst ShepCode;
	public GameObject btn;
	bool Gav;
	bool Gos;
	void OnTriggerStay2D(Collider2D other) {
		if (other.tag == "Cow") {
			MilkCode = other.GetComponent<GetMilk> ();
			if (MilkCode.Milked) {
				btn.SetActive (false);
			} else if (!MilkCode.Milked) {
				btn.SetActive (true);
				Gav = true;
			}
		}

		if (other.tag == "Sheep") {
			ShepCode = other.GetComponent<SheepHarvst> ();
			if (ShepCode.Pashmed) {
				btn.SetActive (false);
			} else if (!ShepCode.Pashmed) {
				btn.SetActive (true);
				Gos = true;
			}
		}
	}

	void OnTriggerExit2D(Collider2D other) {
		if (other.tag == "Cow") {
			MilkCode = null;
			Gav = false;
			btn.SetActive (false);
		}
		if (other.tag == "Sheep") {
			ShepCode = null;
			Gos = false;
			btn.SetActive (false);
		}
	}

	public void Bedosh() {
		
		// Gav and Gos are set independently, so with both animals in range both actions run.
		if (Gav) {
			MilkCode.doshidan ();
		}
		if (Gos) {
			ShepCode.PashmZani ();
		}
	}
}
