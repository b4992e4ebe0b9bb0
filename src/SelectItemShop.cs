/*
 * One shop entry the player picks before buying or selling. SelectItem shows the shared marker,
 * found by name, over this entry and saves ItemName under itemSelected-shop. It also hands the
 * price and the buy or sell mode to the BuyOrSell found in the scene. TedadShop later reads that
 * saved name.
 */
using UnityEngine;
using UnityEngine.UI;
public class SelectItemShop : MonoBehaviour {

    public string ItemName;

    private GameObject Doresh;

    public bool Buy;
    public bool Sell;

    public int Price;

    public Text PriceTxt;
    public Text TedadTxt;

    BuyOrSell BuyOrSellMan;

    public bool egg;
    int maxPool;

    public GameObject qofl;



	// Use this for initialization
	void Start ()
    {
        BuyOrSellMan = FindObjectOfType<BuyOrSell>();
        PriceTxt.text = ""+Price;

        Doresh = GameObject.Find("InvenUi-Doresh-Shop");

        maxPool = PlayerPrefs.GetInt("FishPool");

        // Egg entries show their lock while the count saved under FishPool is 0.
        if(egg == true && maxPool == 0)
        {
            qofl.SetActive(true);
        }
    }

    private void LateUpdate()
    {
        TedadTxt.text = "x" + PlayerPrefs.GetInt(ItemName);
    }

    public void SelectItem()
    {
        Doresh.GetComponent<Image>().enabled = true;

        Doresh.transform.position = new Vector3(transform.position.x, transform.position.y, 0);

        PlayerPrefs.SetString("itemSelected-shop", ItemName);

        BuyOrSellMan.Price = Price;

        if(Buy == true)
        {
            BuyOrSellMan.BuyBool = true;
            BuyOrSellMan.Sellbool = false;
        }
        else if(Sell == true)
        {
            BuyOrSellMan.BuyBool = false;
            BuyOrSellMan.Sellbool = true;
        }
    }


}
