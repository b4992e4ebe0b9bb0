/*
 * Shared shop buyer: a selected CowSlectShop writes Nameitem, Price, gav and morq here, and Update
 * mirrors the saved Coin balance each frame. BuyIt then applies per-item caps before spending
 * through Bekhar or the general path.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyCow : MonoBehaviour {
	public string Nameitem;
	public UnityEngine.UI.Text CoinTxt;
	public int Price;
	public int Coin;
	AudioSource seda;
	public bool gav;
	public bool morq;

	void Start () {
		seda = gameObject.GetComponent<AudioSource> ();
	}

	void Update () {
		Coin = PlayerPrefs.GetInt ("Coin");
		CoinTxt.text = "" + Coin;
	}
	/// <summary>
	/// There are three cases. Morq items cap at 16. Gav items cap by name (Gav 8, Boz 14, Sheep 10,
	/// Ostrich 12, Kando Asal 12, each Kando Asal using one Zanbor). Anything else uses the general
	/// path below.
	/// </summary>
	public void BuyIt () {
		if (!gav) {
			if (morq) {
				if (Coin >= Price && PlayerPrefs.GetInt (Nameitem) < 16) {
					Bekhar ();
				}
				return;
			}
		} else {
			if (Coin >= Price) {
				if (Nameitem == "Gav" && PlayerPrefs.GetInt (Nameitem) < 8) {
					Bekhar ();
				}
				if (Nameitem == "Boz" && PlayerPrefs.GetInt (Nameitem) < 14) {
					Bekhar ();
				}
				if (Nameitem == "Sheep" && PlayerPrefs.GetInt (Nameitem) < 10) {
					Bekhar ();
				}
				if (Nameitem == "Ostrich" && PlayerPrefs.GetInt (Nameitem) < 12) {
					Bekhar ();
				}
				if (Nameitem == "Kando Asal" && PlayerPrefs.GetInt (Nameitem) <= 11 && PlayerPrefs.GetInt("Zanbor") >= 1) {
					Bekhar ();
					PlayerPrefs.SetInt ("Zanbor",PlayerPrefs.GetInt ("Zanbor") - 1);
				}
			}
			return;
		}
		if (Coin >= Price) {
			Coin -= Price;

			PlayerPrefs.SetInt ("Coin", Coin);
			// yonje and Don come in fives per purchase; other items come one at a time.
			if(Nameitem == "yonje" || Nameitem == "Don"){
				PlayerPrefs.SetInt (Nameitem, PlayerPrefs.GetInt (Nameitem) + 5);
			}else {
				PlayerPrefs.SetInt (Nameitem, PlayerPrefs.GetInt (Nameitem) + 1);
			}
			Debug.Log (Nameitem);
			seda.Play ();
		}
	}
	public void Bekhar() {
		Coin -= Price;
		PlayerPrefs.SetInt ("Coin", Coin);
		PlayerPrefs.SetInt (Nameitem, PlayerPrefs.GetInt (Nameitem) + 1);
		Debug.Log (Nameitem);
		seda.Play ();
	}
}
