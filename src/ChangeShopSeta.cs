/*
 * Switches panels like ChangeShop, but with references set in the Inspector. When NeedReset is
 * set, it also clears the selection and shows either the Buy or the Sell controls, depending on
 * Buuy.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChangeShopSeta : MonoBehaviour
{
    public GameObject khodesh;
    public GameObject oon;
    public GameObject Buy;
    public GameObject Sell;
    public Image Doresh;
    public TedadShop tedadMan;
    public bool NeedReset;
    public bool  Buuy;
    public void Change(){
        khodesh.SetActive(true);
        oon.SetActive (false);
        if(NeedReset){
        Reset();
        if(Buuy){
            Buy.SetActive(true);
            Sell.SetActive(false);
        }else {Buy.SetActive(false);
              Sell.SetActive(true);
        }
        
        }
    }
    /// <summary>
    /// BuyOrSell calls this when ShopSeta is set and an item's count reaches 0.
    /// </summary>
    public void Reset(){
        Doresh.enabled= false;
        PlayerPrefs.SetString ("itemSelected-shop", "");
        tedadMan.Tedad = 0;
    }
}
