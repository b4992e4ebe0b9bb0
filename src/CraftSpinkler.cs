/*
 * Drives a single-purchase craft button for an item flagged under the Esm key. LateUpdate
 * refreshes the level and four stock values (gold, iron, "roh" and coins) from PlayerPrefs and
 * colours each label white when enough is held, red when not. Craft spends all four at once when
 * every requirement is met, sets the Esm flag to 1, removes the cost panel and shows the tick;
 * Start restores that finished look on later loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraftSpinkler : MonoBehaviour
{
    int Tala;
    int Ahn;
    int roh;
    int coin;
    public int TalaNeed, AhnNeed, rohNeed, coinNeed;
    public Text TalaTxt, AhnTxt, rohTxt, coinTxt;
    public string Esm;
    public GameObject Thing;
    public GameObject tik;
    int Lvl;
    public int lvlNeed;
    public GameObject axRo;
    public AudioSource Sda;

    void Start()
    {
        // A missing key reads as 0, so an item never bought keeps its cost panel.
        if (PlayerPrefs.GetInt(Esm) == 1)
        {
            Destroy(Thing);
            tik.SetActive(true);
        }
    }

    void LateUpdate()
    {

        // Lvl still holds the previous frame's level here, so the lock goes one frame late.
        if (Lvl >= lvlNeed)
        {
            Destroy(axRo.gameObject);
        }
        Lvl = PlayerPrefs.GetInt("level");
        Tala = PlayerPrefs.GetInt("shmsh-tala");
        Ahn = PlayerPrefs.GetInt("shmsh-ahn");
        roh = PlayerPrefs.GetInt("roh");
        coin = PlayerPrefs.GetInt("Coin");
        if (AhnTxt)
        {
            AhnTxt.text = Ahn + " (" + AhnNeed + ")";
            if (Ahn >= AhnNeed)
            {
                AhnTxt.color = Color.white;
            }
            else
            {
                AhnTxt.color = Color.red;
            }
        }
        if (TalaTxt)
        {
            TalaTxt.text = Tala + " (" + TalaNeed + ")";
            if (Tala >= TalaNeed)
            {
                TalaTxt.color = Color.white;
            }
            else
            {
                TalaTxt.color = Color.red;
            }
        }
        if (rohTxt)
        {
            rohTxt.text = roh + "(" + rohNeed + ")";
            if (roh >= rohNeed)
            {
                rohTxt.color = Color.white;
            }
            else
            {
                rohTxt.color = Color.red;
            }
        }
        if (coinTxt)
        {
            // The coin label shows only the price, with no current amount, but is still coloured
            // by whether the coins cover it.
            coinTxt.text = "" + coinNeed;
            if (coin >= coinNeed)
            {
                coinTxt.color = Color.white;
            }
            else
            {
                coinTxt.color = Color.red;
            }
        }
    }


    public void Craft()
    {
        // Uses the values cached by the last LateUpdate; when any one falls short nothing happens
        // and no sound plays.
        if (Tala >= TalaNeed && Ahn >= AhnNeed && roh >= rohNeed && coin >= coinNeed)
        {
            Sda.Play();
            //khat4
            Ahn -= AhnNeed;
            PlayerPrefs.SetInt("shmsh-ahn", Ahn);
            //khat 5
            Tala -= TalaNeed;
            PlayerPrefs.SetInt("shmsh-tala", Tala);
            //khat6
            roh -= rohNeed;
            PlayerPrefs.SetInt("roh", roh);
            //khat7
            coin -= coinNeed;
            PlayerPrefs.SetInt("Coin", coin);

            // The flag is what Start reads on later loads to skip straight to the bought state.
            PlayerPrefs.SetInt(Esm, 1);
            Destroy(Thing);
            tik.SetActive(true);
        }
    }
}
