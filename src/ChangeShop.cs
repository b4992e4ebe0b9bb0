/*
 * Switches shop panels. Change shows khodesh, hides oon and clears the current selection. When
 * changeColor is set, it also turns this button yellow and every button in Btns white. BuyOrSell
 * also calls Reset after an item sells out.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeShop : MonoBehaviour
{
    public GameObject khodesh;
    public GameObject oon;
    public GameObject Doresh;
    TedadShop tedadMan;
    public bool changeColor;
    public Image[] Btns;
    Image btn;
    // Start is called before the first frame update
    void Start()
    {
        Doresh = GameObject.Find("InvenUi-Doresh-Shop");
        tedadMan = FindObjectOfType<TedadShop>();
        btn = this.gameObject.GetComponent<Image>();
    }

    public void Change(){
        khodesh.SetActive(true);
        oon.SetActive (false);
        Reset();
        if(changeColor){
        btn.color = Color.yellow;
        foreach(Image Btn in Btns){
            Btn.color = Color.white;
        }}
    }
    /// <summary>
    /// Hides the selection frame found at Start, empties the saved selection key and sets the
    /// TedadShop quantity back to 0.
    /// </summary>
    public void Reset(){
        Doresh.GetComponent<Image>().enabled= false;
        PlayerPrefs.SetString ("itemSelected-shop", "");
        tedadMan.Tedad = 0;
    }
}
