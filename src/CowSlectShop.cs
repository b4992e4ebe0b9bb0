/*
 * One shop entry. SelectItem moves the Doresh highlight onto this button and copies its item
 * settings into the BuyCow found at start. Update shows the owned count, reddens the price when
 * Coin is short and locks the entry at its cap.
 */
using UnityEngine;
using UnityEngine.UI;

public class CowSlectShop : MonoBehaviour {
	public string ItemName;
	public GameObject Doresh;
	public int  Price;
	public Text PriceTxt;
	public Text tedad;
	BuyCow BuyMan;
	public GameObject txt;
	public Image thing;
	bool Falsekon;
	int Coin;
	public bool gav;
	public bool Morq;
	public int MaxBuy;
	public GameObject Dsble;
	void Start () {
		BuyMan = FindObjectOfType<BuyCow> ();
		PriceTxt.text = "" + Price;
	}

	void Update () {
		Coin = PlayerPrefs.GetInt("Coin");
		// gav entries lock at MaxBuy and Morq entries at 16; Falsekon hides the highlight only
		// once, so a highlight later shown by another entry is not hidden each frame.
		if (PlayerPrefs.GetInt(ItemName) >= MaxBuy && gav) {
			Dsble.SetActive (true);
			txt.SetActive (false);
			GetComponent<Button> ().interactable = false;
			if (!Falsekon) {
				Falsekon = true;
				Doresh.GetComponent<Image> ().enabled = false;
			}
		}
		if (PlayerPrefs.GetInt(ItemName) >= 16 && Morq) {
			thing.color = Color.gray;
			txt.SetActive (false);
			GetComponent<Button> ().interactable = false;
			if (!Falsekon) {
				Falsekon = true;
				Doresh.GetComponent<Image> ().enabled = false;
			}
		}
		tedad.text = "x" + PlayerPrefs.GetInt (ItemName);
		if(Price > Coin) {
			PriceTxt.color = Color.red;
		} else {
			PriceTxt.color = Color.white;
		}
	}

		
	

	public void SelectItem () {
		
		Doresh.GetComponent<Image> ().enabled = true;
		Doresh.transform.position = new Vector3(transform.position.x , transform.position.y,0);
		BuyMan.Nameitem = ItemName;
		BuyMan.Price = Price;
		if (gav) {
			BuyMan.gav = true;
		} else {
			BuyMan.gav = false;
		}
		if (Morq) {
			BuyMan.morq = true;
		} else {
			BuyMan.morq = false;
		}
	}
}
