/*
 * Sells either a countable slime, up to limit, or a one-time item. Both kinds read the coin total
 * cached in SlimeMoneyCheck, deduct moneyNeed, save Coin and the new count under Esm, and refresh
 * the cache. Tik replaces the purchase controls once the count reaches limit, or adad for one-time
 * items.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SlimeShop : MonoBehaviour {

    public string Esm;

    public Text moneyTxt;

    public int moneyNeed;

    public SlimeMoneyCheck moneyCode;

    public int adad = 1;

    public bool slime;

    public int limit;

    public GameObject Tik;
    public GameObject things;
    public GameObject Qofl;



    public Text slimetedadTxt;

    public AudioSource Seda;

	// Use this for initialization
	void Start ()
    {
        moneyTxt.text = "" + moneyNeed;

        int tedad = PlayerPrefs.GetInt(Esm);

        if(slime == true)
        {
            if (tedad >= limit)
            {
                things.SetActive(false);
                Tik.SetActive(true);
            }

            slimetedadTxt.text = "x" + tedad;
        }
        else if(tedad >= adad)
        {
            things.SetActive(false);
            Tik.SetActive(true);
        }

        // The lock is lifted once the value saved under SlimeBase is at least 1.
        if (PlayerPrefs.GetInt("SlimeBase") >= 1)
        {
            Qofl.SetActive(false);
        }
    }

    public void Buy()
    {
        // money comes from the cached total, so it is current only if checkMoney ran after the
        // last coin change.
        int money = moneyCode.money;

        if(slime == true)
        {
            // With exactly moneyNeed coins the purchase goes through.
            if (money >= moneyNeed)
            {
                money -= moneyNeed;
                Seda.Play();

                int tedad = PlayerPrefs.GetInt(Esm) + 1;

                PlayerPrefs.SetInt("Coin", money);
                PlayerPrefs.SetInt(Esm, tedad);

                slimetedadTxt.text = "x" + tedad;

                moneyCode.checkMoney();

                if (tedad >= limit)
                {
                    things.SetActive(false);
                    Tik.SetActive(true);
                }
            }
        }
        else
        {
            if (money >= moneyNeed)
            {
                money -= moneyNeed;
                Seda.Play();
                PlayerPrefs.SetInt("Coin", money);
                // One-time items store adad rather than adding to the saved count.
                PlayerPrefs.SetInt(Esm, adad);

                things.SetActive(false);
                Tik.SetActive(true);
                moneyCode.checkMoney();
            }
        }
    }
}
