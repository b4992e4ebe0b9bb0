/*
 * Once the item under esm is owned, enables btn and removes this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarnNeed : MonoBehaviour {
	public Button btn;
	public string esm;

	void Start () {
		if (PlayerPrefs.GetInt (esm) >= 1) {
			btn.interactable = true;
			Destroy (gameObject);
		}
	}
}
