/*
 * Tints every part with the color at the index saved under save; an unset key gives index 0.
 */
using UnityEngine;

public class RngPostKid : MonoBehaviour {
	public SpriteRenderer[] Parts;
	public Color[] colors;
	public int index;
	public string save;
	void Start () {
		index = PlayerPrefs.GetInt (save);
		for (int i = 0; i < Parts.Length; i++) {
			Parts [i].color = colors [index];

		}
	}
}
