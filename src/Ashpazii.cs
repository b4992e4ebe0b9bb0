/*
 * Crafts one item from saved ingredient counts. material and tedad are parallel arrays of
 * ingredient keys and amounts. txtAdad shows each amount and turns red while stock is short.
 * Pokhtan spends them all only when every one is sufficient.
 */
using UnityEngine;
using UnityEngine.UI;


public class Ashpazii : MonoBehaviour {
	public string EsmeQaza;
	public string[] material;
	public int[] tedad;
	public Text[] txtAdad;
	public int TedadInn;
	public Text TedadInTxt;
	bool Napaz;
	public AudioSource Seda;


	void Start () {
		TedadInn = PlayerPrefs.GetInt (EsmeQaza);
		TedadInTxt.text = "x"+TedadInn;
		for (int i = 0; i < txtAdad.Length; i++) {
			txtAdad [i].text = "" + tedad [i];
		}
	}

	void LateUpdate () {
		for (int i = 0; i < txtAdad.Length; i++) {
			if (txtAdad [i] && PlayerPrefs.GetInt (material [i]) >= tedad [i]) {
				txtAdad [i].color = Color.white;
			} else {
				txtAdad [i].color = Color.red;
			}

		}

	}
	/// <summary>
	/// Checks all ingredients before touching any, so one short ingredient leaves every count
	/// unchanged; for example, needs {2,1} with stock {3,1} leave {1,0} and one more crafted item.
	/// </summary>
	public void Pokhtan() {
		Napaz = false;
		for (int i = 0; i < material.Length; i++) {
			if (PlayerPrefs.GetInt (material [i]) < tedad [i]) {
				Napaz = true;
				break;

			}
		}

		if (!Napaz) {
			for (int i = 0; i < material.Length; i++) {
				PlayerPrefs.SetInt (material [i], PlayerPrefs.GetInt (material [i]) - tedad [i]);
				if (i == material.Length-1) {
					TedadInn++;
					PlayerPrefs.SetInt (EsmeQaza, TedadInn);
					PlayerPrefs.SetInt (EsmeQaza + " Achiv", PlayerPrefs.GetInt (EsmeQaza + " Achiv")+1);
                    PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 5);
                    TedadInTxt.text = "x" + TedadInn;
					Seda.pitch = Random.Range (0.9f, 1.1f);
					Seda.Play ();
				}
			}

		} 

	}

}
