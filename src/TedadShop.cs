/*
 * Holds the quantity for the shop's next buy or sell and copies it into BuyOrSell.tedad every
 * physics step. In sell mode the quantity is capped at the owned count of the item saved under
 * itemSelected-shop. In buy mode increase caps it at 999, and Decrease keeps it at least 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class TedadShop : MonoBehaviour {

   public int Tedad = 1;

    public Text TxtShow;

    BuyOrSell BuyMan;

    // Use this for initialization
    void Start ()
    {
        BuyMan = FindObjectOfType<BuyOrSell>();

        TxtShow.text = "" + Tedad;
        BuyMan.tedad = Tedad;
    }

    private void FixedUpdate()
    {
        if (BuyMan.Sellbool == true)
        {
            string itemName = PlayerPrefs.GetString("itemSelected-shop");

            if (Tedad > PlayerPrefs.GetInt(itemName))
            {
               // With none owned this sets 0, below Decrease's floor of 1.
               Tedad = PlayerPrefs.GetInt(itemName);
            }
        }

        TxtShow.text = "" + Tedad;
        BuyMan.tedad = Tedad;
    }

    public void increase(int Num)
    {
        if(BuyMan.Sellbool == true)
        {
            Tedad += Num;

            string itemName = PlayerPrefs.GetString("itemSelected-shop");

            if (Tedad > PlayerPrefs.GetInt(itemName))
            {
                Tedad = PlayerPrefs.GetInt(itemName);
            }
        }
        if(BuyMan.BuyBool == true)
        {
            Tedad += Num;

            if(Tedad > 999)
            {
                Tedad = 999;
            }
        }
    }
    public void Decrease(int Num)
    {
        Tedad -= Num;
        if(Tedad < 1)
        {
            Tedad = 1;
        }
    }
}
