/*
 * Sells one-time items such as the horse. Each frame it reads the saved "Coin" balance and shows
 * it. HorseSelectShop writes Nameitem and Price before BuyAndSell runs. A purchase takes off the
 * price, saves the item as owned, plays a sound and turns on the scene objects linked to that item
 * name.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyHorse : MonoBehaviour
{
    public int Coin;
    AudioSource seda;
    public string Nameitem;
    public Text CoinTxt;
    public int Price;
    public GameObject HorseObjct;
    public GameObject feeding;
    public GameObject HapoObjct;
    public GameObject KhoneHapo;
    
    // Start is called before the first frame update
    void Start()
    {
        seda = this.gameObject.GetComponent<AudioSource>();   
    }

    // Update is called once per frame
    void Update()
    {
        Coin = PlayerPrefs.GetInt("Coin");
        CoinTxt.text = "" + Coin;
    }
    public void BuyAndSell(){
        // The purchase needs enough coins and an item whose saved flag is still 0, so an item
        // can't be bought twice. For example, Coin 120 and Price 100 leave 20 and set the flag to
        // 1.
        if(Coin >= Price && PlayerPrefs.GetInt(Nameitem)== 0){
            Coin -= Price;
            PlayerPrefs.SetInt("Coin", Coin);
            PlayerPrefs.SetInt(Nameitem, 1);
            seda.Play();
            if(Nameitem =="Horse"){
                HorseObjct.SetActive(true);
                feeding.SetActive(true);
            }
            if(Nameitem == "Hapo"){
                HapoObjct.SetActive(true);
                KhoneHapo.SetActive(true);
            }
            if(Nameitem == "Sortme"){
                HorseObjct.SetActive(true);
            }
        }
    }
}
