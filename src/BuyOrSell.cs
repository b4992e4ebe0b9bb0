/*
 * Buys or sells tedad units of the item whose key is saved under "itemSelected-shop", moving both
 * the coins and the item count in PlayerPrefs. Update keeps kollQeimat equal to tedad times Price
 * and shows it with a sign. When a sale brings the count to 0, the matching shop panel's Reset
 * clears the selection.
 */
using UnityEngine;
using UnityEngine.UI;
public class BuyOrSell : MonoBehaviour
{
    public bool BuyBool;
    public bool Sellbool;
    public int Price;
    public int kollQeimat;
    public int Coin;
    public int tedad;
    string Nameitem;
    public Text PriceTxt;
    public Text CoinTxt;
    ChangeShop Shop;
    AudioSource Seda;
    public bool ShopSeta;
    public ChangeShopSeta Shop2;
    // Start is called before the first frame update
    void Start()
    {
        Shop = FindObjectOfType<ChangeShop>();   
        Seda = this.gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        Coin = PlayerPrefs.GetInt("Coin");
        CoinTxt.text = ""+Coin;
        // The total is worked out again each frame. For example, tedad 3 at Price 20 gives 60,
        // shown as "-60" in red when Coin is below 60, or as "+60" when selling.
        kollQeimat =  tedad * Price;
        if(BuyBool == true){
        PriceTxt.text = "-"+kollQeimat;
        if(kollQeimat > Coin){
            PriceTxt.color = Color.red;
        }else{
            PriceTxt.color = Color.white;
        }
        }else if(Sellbool == true){
        PriceTxt.text = "+" + kollQeimat;
        PriceTxt.color = Color.white;
        }
    }
    public void BuyAndSell () {
        Nameitem = PlayerPrefs.GetString ("itemSelected-shop");
        // Buying needs at least one unit and enough coins for the whole total, and it adds tedad
        // to the saved count.
        if (BuyBool == true && Coin >= kollQeimat && tedad >=1) {
            Coin -= kollQeimat;
            PlayerPrefs.SetInt ("Coin", Coin);
            PlayerPrefs.SetInt (Nameitem, PlayerPrefs.GetInt(Nameitem) + tedad);
            Seda.Play();
        }
        // Selling adds the total to Coin and takes tedad off the saved count. When the count lands
        // exactly on 0, Shop2 resets if ShopSeta is set, and otherwise the ChangeShop found at
        // Start resets.
        if (Sellbool == true && tedad >=1) {
            Coin += kollQeimat;
            PlayerPrefs.SetInt ("Coin", Coin);
            PlayerPrefs.SetInt (Nameitem, PlayerPrefs.GetInt(Nameitem) - tedad);
            Seda.Play();
            if(PlayerPrefs.GetInt(Nameitem) == 0){
                if(ShopSeta){
                    Shop2.Reset();
                }else{
                Shop.Reset();}
            }
        }
    }
}
