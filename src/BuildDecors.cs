/*
 * Runs one buildable item in a build panel. Every late frame it reloads the saved resource counts,
 * level and coins from PlayerPrefs, colors each cost label white when affordable and red when not,
 * and removes the axRo cover once the level rules are met. buildDecor spends all costs at once,
 * writes the new counts back and records the item under itemName, which Start reads on later loads
 * to hide the build buttons. A normal item is saved as 1 and a nextlvl item as 2.
 */
using UnityEngine;
using UnityEngine.UI;
public class BuildDecors : MonoBehaviour
{
    private int choob;
    private int choobBox;
    private int sang;
    private int sangBox;
    private int post;
    private int pashm;
    private int barg;
    private int roh;
    private int golabi;
    private int pinki;
    private int coin;

    public int choobNeed;
    public int sangNeed;
    public int postNeed;
    public int pashmNeed;
    public int BargNeed;
    public int rohNeed;
    public int golabiNeed;
    public int pinkiNeed;
    public int coinNeed;

    public Text ChobTxt;
    public Text SngTxt;
    public Text PostTxt;
    public Text PashmTxt;
    public Text BargTxt;
    public Text rohTxt;
    public Text golabiTxt;
    public Text pinkiTxt;
    public Text coinTxt;
    public GameObject decor;
    public string itemName;
    public GameObject Btns;
    public GameObject tik;

    private int Lvl;
    public int lvlNeed;
    public int lvlHouseNeed;
    public GameObject axRo;
    public bool Dakhel;
    public AudioSource Seda;
    public bool nextlvl;
    void Start()
    {
        // Each variant checks only its own saved value, so a 1 left by the normal item does not
        // mark the nextlvl item as built, and a 2 does not mark the normal one.
        if (PlayerPrefs.GetInt(itemName) == 1 && !nextlvl)
        {
            Destroy(Btns.gameObject);
            tik.SetActive(true);
        }
        if (PlayerPrefs.GetInt(itemName) == 2 && nextlvl)
        {
            Destroy(Btns.gameObject);
            tik.SetActive(true);
        }
    }
    void LateUpdate()
    {
        // These checks run before the reads below, so they use the level read on the previous
        // frame, and on the first frame Lvl is still 0. With Dakhel set, the saved Home value must
        // also reach lvlHouseNeed.
        if (Lvl >= lvlNeed && !Dakhel)
        {
            Destroy(axRo.gameObject);
        }
        if (Lvl >= lvlNeed && Dakhel && PlayerPrefs.GetInt("Home") >= lvlHouseNeed)
        {
            Destroy(axRo.gameObject);
        }
        
        Lvl = PlayerPrefs.GetInt("level");
        choob = PlayerPrefs.GetInt("choob");
        sang = PlayerPrefs.GetInt("sang");
        post = PlayerPrefs.GetInt("post");
        pashm = PlayerPrefs.GetInt("pashm");
        barg = PlayerPrefs.GetInt("barg");
        roh = PlayerPrefs.GetInt("roh");
        golabi = PlayerPrefs.GetInt("golabi");
        pinki = PlayerPrefs.GetInt("pinkFrut");
        coin = PlayerPrefs.GetInt("Coin");

        if (ChobTxt)
        {
            checkMaterials(ChobTxt, choob, choobNeed);
        }

        if (SngTxt)
        {
            checkMaterials(SngTxt, sang, sangNeed);
        }

        if(PostTxt)
        {
            checkMaterials(PostTxt, post, postNeed);
        }

        if (PashmTxt)
        {
            checkMaterials(PashmTxt, pashm, pashmNeed);
        }

        if (BargTxt)
        {
            checkMaterials(BargTxt, barg, BargNeed);
        }

        if (rohTxt)
        {
            checkMaterials(rohTxt, roh, rohNeed);
        }

        if (golabiTxt)
        {
            checkMaterials(golabiTxt, golabi, golabiNeed);
        }

        if (pinkiTxt)
        {
            checkMaterials(pinkiTxt, pinki, pinkiNeed);
        }

        if (coinTxt)
        {
            // The coin label shows only the needed amount, not the held amount, but uses the same
            // white and red rule as the other costs.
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


    /// <summary>
    /// Writes the label as held(needed) and colors it by whether the need is met. For example, 3
    /// held against 5 needed shows 3(5) in red, and 5 or more shows white.
    /// </summary>
    void checkMaterials(Text txt, int currentItem, int itemNeed)
    {
        txt.text = currentItem + "(" + itemNeed + ")";

        if (currentItem >= itemNeed)
        {
            txt.color = Color.white;

        }
        else
        {
            txt.color = Color.red;
        }
    }

    public void buildDecor()
    {
        // All nine costs must be covered together, and if any one count is short nothing is spent.
        // The counts compared are the ones read in the latest LateUpdate.
        if (choob >= choobNeed && sang >= sangNeed && post >= postNeed && pashm >= pashmNeed && barg >= BargNeed && roh >= rohNeed && golabi >= golabiNeed && pinki >= pinkiNeed && coin >= coinNeed)
        {

            Seda.Play();
            choob -= choobNeed;
            PlayerPrefs.SetInt("choob", choob);

            sang -= sangNeed;
            PlayerPrefs.SetInt("sang", sang);

            post -= postNeed;
            PlayerPrefs.SetInt("post", post);

            pashm -= pashmNeed;
            PlayerPrefs.SetInt("pashm", pashm);

            barg -= BargNeed;
            PlayerPrefs.SetInt("barg", barg);

            roh -= rohNeed;
            PlayerPrefs.SetInt("roh", roh);

            golabi -= golabiNeed;
            PlayerPrefs.SetInt("golabi", golabi);

            pinki -= pinkiNeed;
            PlayerPrefs.SetInt("pinkFrut", pinki);

            coin -= coinNeed;
            PlayerPrefs.SetInt("Coin", coin);

            // 1 is written first and then replaced by 2 for nextlvl items, which matches the two
            // values Start checks.
            PlayerPrefs.SetInt(itemName, 1);
            if(nextlvl)
            {
                PlayerPrefs.SetInt(itemName, 2);
            }
            Destroy(Btns.gameObject);
            tik.SetActive(true);
            if (decor != null)
            {
                decor.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows decor only when the saved value is exactly 1, so a saved 2 leaves it hidden.
    /// </summary>
    public void CheckDecor()
    {
        if(PlayerPrefs.GetInt(itemName) == 1)
        {
            decor.SetActive(true);
        }
        else
        {
            decor.SetActive(false);
        }
    }
}
