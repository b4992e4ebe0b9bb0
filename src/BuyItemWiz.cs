/*
 * Spends the saved "Coin" balance on the item set in Nameitem and Price. Update mirrors the
 * balance in CoinTxt every frame, and a successful purchase plays the attached sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyItemWiz : MonoBehaviour
{
    public int Coin;
    public string Nameitem;
    public Text CoinTxt;
    public int Price;
    AudioSource sedash;

    // Start is called before the first frame update
    void Start()
    {
        sedash = this.gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        Coin = PlayerPrefs.GetInt("Coin");
        CoinTxt.text = "" + Coin;
    }

    public void BuyAndSell()
    {
        if(Coin>= Price)
        {
            Coin -= Price;
            PlayerPrefs.SetInt("Coin", Coin);
            // "Vaxan" is stored as a flag set to 1. Every other item is a count that rises by one
            // per purchase, so 2 becomes 3.
            if(Nameitem == "Vaxan")
            {
                PlayerPrefs.SetInt(Nameitem, 1);
            }
            else
            {
                PlayerPrefs.SetInt(Nameitem, PlayerPrefs.GetInt(Nameitem) + 1);
            }
            
            sedash.Play();
        }
    }
}
