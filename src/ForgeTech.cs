/*
 * Drives one forge recipe panel. Each frame LateUpdate reads material and product counts from
 * PlayerPrefs into Mat1Int, Mat2Int and ItemInt, labels and colors them, and fills FillBar from
 * the elapsed time ForgeTimeTech keeps for this item. MakeYedone spends one Mat1 and MakeDotaii
 * spends five each of Mat1 and Mat2; both queue one item under TedadItem and start the matching
 * ForgeTimeTech timer only when the queue was empty, because a running timer restarts itself while
 * items remain.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForgeTech : MonoBehaviour
{
    int Mat1Int;
    int Mat2Int;
    int ItemInt;

    public Text Mat1Txt;
    public Text Mat2Txt;

    public Text ItemTxt;

    public Image FillBar;

    /// <summary>
    /// Looked up once in Start; the fill bar and both make methods need a ForgeTimeTech in the
    /// scene.
    /// </summary>
    ForgeTimeTech forgeTimes;
    public Text ItemSaz;
    public string ItemTime;
    public string Mat1;
    public string Mat2;
    public string ItemName;
    public string TedadItem;
    public bool Ahn;
    public bool Tala;
    public bool Irad;
    public bool Zoqal;
    /// <summary>
    /// dota marks a two-material recipe costing 5 of each; otherwise the cost is one Mat1.
    /// </summary>
    public bool dota;
    private void Start()
    {
        forgeTimes = FindObjectOfType<ForgeTimeTech>();   
    }

    private void LateUpdate()
    {
        // Refreshes the cached counts that the make methods test, so those tests use values at
        // most one frame old.
        checkItems();

        // With several flags set, the last one checked decides the fill. Example: 4 seconds stored
        // under ItemTime against an AhnForgeTime of 9 gives a fill of about 0.44.
        if(Zoqal){
            FillBar.fillAmount = PlayerPrefs.GetFloat(ItemTime) / forgeTimes.ZoqalForgeTime;
        }
        if(Ahn){
            FillBar.fillAmount = PlayerPrefs.GetFloat(ItemTime) / forgeTimes.AhnForgeTime;
        }
        if(Tala){
            FillBar.fillAmount = PlayerPrefs.GetFloat(ItemTime) / forgeTimes.TalaForgetime;
        }
        if(Irad){
            FillBar.fillAmount = PlayerPrefs.GetFloat(ItemTime) / forgeTimes.IradiumForgeTime;
        }
    }

    public void checkItems(){
        Mat1Int = PlayerPrefs.GetInt(Mat1);
        if (dota)
        {
            Mat2Int = PlayerPrefs.GetInt(Mat2);
        }
        ItemInt = PlayerPrefs.GetInt(ItemName);

        if (dota)
        {
            Mat1Txt.text = "" + Mat1Int + " /5";
            Mat2Txt.text = "" + Mat2Int + " /5";
            if (Mat1Int >= 5)
            {
                Mat1Txt.color = Color.white;
            }
            else
            {
                Mat1Txt.color = Color.red;
            }
            if (Mat2Int >= 5)
            {
                Mat2Txt.color = Color.white;
            }
            else
            {
                Mat2Txt.color = Color.red;
            }
        }
        else
        {
            Mat1Txt.text = "" + Mat1Int + " /1";
            if (Mat1Int >= 1)
            {
                Mat1Txt.color = Color.white;
            }
            else
            {
                Mat1Txt.color = Color.red;
            }
        }
        ItemTxt.text = "" + ItemInt;

        // Shows the queued count as, for example, "x3", and blanks the label when nothing is
        // queued.
        if (PlayerPrefs.GetInt(TedadItem) >= 1)
        {
            ItemSaz.text = "x" + PlayerPrefs.GetInt(TedadItem);
        }
        else
        {
            ItemSaz.text = "";
        }
    }
    /// <summary>
    /// Starts the zoqal timer regardless of the Ahn, Tala or Irad flags.
    /// </summary>
    public void MakeYedone(){
        if(Mat1Int >= 1)
        {
            // A queue of 0 means no timer chain is running; a non-empty queue already has one that
            // restarts itself until the queue empties.
            if(PlayerPrefs.GetInt(TedadItem) == 0)
            {
                forgeTimes.StartZoqalTime();
            }
            PlayerPrefs.SetInt(Mat1, Mat1Int - 1);
            PlayerPrefs.SetInt(TedadItem, PlayerPrefs.GetInt(TedadItem) + 1);
        }
    }
    public void MakeDotaii()
    {
        if (Mat1Int >= 5 && Mat2Int >= 5)
        {
            if (PlayerPrefs.GetInt(TedadItem) == 0)
            {
                if (Ahn)
                {
                    forgeTimes.StartAhnTime();
                }
                if (Tala)
                {
                    forgeTimes.StartTalaTime();
                }
                if (Irad)
                {
                    forgeTimes.StartIradTime();
                }
            }
            // Subtracts from the cached counts, so it relies on checkItems having run since the
            // counts last changed.
            PlayerPrefs.SetInt(Mat1, Mat1Int - 5);
            PlayerPrefs.SetInt(Mat2, Mat2Int - 5);
            PlayerPrefs.SetInt(TedadItem, PlayerPrefs.GetInt(TedadItem) + 1);
        }
    }
}
