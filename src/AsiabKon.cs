/*
 * Converts a saved material into a product. LateUpdate reloads the material count into tedad each
 * frame and shows it against tedadNeed. Asiab spends tedadNeed to add one product, or chntaBde
 * products when chnta is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class AsiabKon : MonoBehaviour {
	int tedad;
	public string EsmMat;
	public string EsmArd;
	public int tedadNeed;
	public Text txt;
	public Text ardtedd;
	public int chntaBde;
	public bool chnta;
	AudioSource Seda;


	void Start () {
		Seda = GetComponent<AudioSource> ();
	}

	void LateUpdate () {
		tedad = PlayerPrefs.GetInt (EsmMat);
		txt.text = tedad+" ("+tedadNeed+")";
		if (tedad >= tedadNeed) {
			txt.color = Color.white;
		} else {
			txt.color = Color.red;
		}
		ardtedd.text = "x"+PlayerPrefs.GetInt (EsmArd);
	}
	/// <summary>
	/// Uses tedad as last loaded by LateUpdate; the chnta branch adds chntaBde but does not raise
	/// the Achiv counter, while both branches give 5 xp.
	/// </summary>
	public void Asiab () {
		if (!chnta) {
			if (tedad >= tedadNeed) {
				tedad -= tedadNeed;
				PlayerPrefs.SetInt (EsmMat, tedad);
				Seda.pitch = Random.Range (0.9f, 1.1f);
				Seda.Play ();
				PlayerPrefs.SetInt (EsmArd, PlayerPrefs.GetInt (EsmArd) + 1);
				PlayerPrefs.SetInt (EsmArd + " Achiv", PlayerPrefs.GetInt (EsmArd + " Achiv") + 1);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 5);
            }

		} else if (chnta) {
			if (tedad >= tedadNeed) {
				tedad -= tedadNeed; 
				PlayerPrefs.SetInt (EsmMat, tedad);
				Seda.pitch = Random.Range (0.9f, 1.1f);
				Seda.Play ();
				PlayerPrefs.SetInt (EsmArd, PlayerPrefs.GetInt (EsmArd) + chntaBde);
                PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 5);
            }
		}
	}
}
