/*
 * Shop entry that uses the same costing scheme as BuyBase: material[i] costs tedadNiaz[i] and is
 * shown in txtAdad[i]. With PowerCell false, a purchase sets EsmDasga to 1, triggers the Bot "fix"
 * animation and deactivates the parent panel. With PowerCell true, each purchase adds one to the
 * stored count and the shop stays open. Level 50 removes the LvlNeed gate, and for power cells it
 * also hides LvlAd.
 */
using UnityEngine;
using UnityEngine.UI;

public class SafineShop : MonoBehaviour
{
    public bool PowerCell;
    public Text tedad;
    public Text tedad2;
    public GameObject LvlAd;
    public string EsmDasga;
    public int[] tedadNiaz;
    public string[] material;
    bool Nakhar;
    public Text[] txtAdad;
    public AudioSource Seda;
    public GameObject BtnoTxt;
    public GameObject LvlNeed;
    public GameObject tik;
    public Animator Bot;

    void Start()
    {
        if (PlayerPrefs.GetInt("level") >= 50)
        {
            LvlNeed.SetActive(false);
            if(PowerCell)
            {
                LvlAd.SetActive(false);
            }
        }
        // Power cells can be bought again and again, so only one-off items switch to the tik mark.
        if (PlayerPrefs.GetInt(EsmDasga) >= 1 && PowerCell == false)
        {
            BtnoTxt.SetActive(false);
            tik.SetActive(true);
        }
    }
    void Update()
    {
        for (int i = 0; i < txtAdad.Length; i++)
        {
            // Missing text entries are skipped in both branches.
            if (txtAdad[i] && PlayerPrefs.GetInt(material[i]) >= tedadNiaz[i])
            {
                txtAdad[i].color = Color.white;
            }
            else if (txtAdad[i])
            {
                txtAdad[i].color = Color.red;
            }
        }
        if (PowerCell)
        {
            // Both labels show the same count stored under EsmDasga.
            int cellCount = PlayerPrefs.GetInt(EsmDasga);
            tedad.text = "x" + cellCount;
            tedad2.text = "x" + cellCount;
        }
    }
    public void Kharid()
    {
        Nakhar = false;
        // All costs are checked before any is subtracted, so an unaffordable purchase changes
        // nothing.
        for (int i = 0; i < material.Length; i++)
        {
            if (PlayerPrefs.GetInt(material[i]) < tedadNiaz[i])
            {
                Nakhar = true;
                break;
            }
        }
        if (Nakhar == false)
        {
            for (int i = 0; i < material.Length; i++)
            {
                PlayerPrefs.SetInt(material[i], PlayerPrefs.GetInt(material[i]) - tedadNiaz[i]);
                // The effects run once, on the last material; an empty material list buys nothing.
                if (i == material.Length - 1)
                {
                    if (PowerCell == false)
                    {
                        PlayerPrefs.SetInt(EsmDasga, 1);
                        Bot.SetBool("fix", true);
                        // Deactivating the parent also hides this shop, but the remaining lines of
                        // this call still run.
                        transform.parent.gameObject.SetActive(false);
                    }
                    else
                    {
                        PlayerPrefs.SetInt(EsmDasga, PlayerPrefs.GetInt(EsmDasga) + 1);
                    }

                    Seda.pitch = Random.Range(.9f, 1.1f);
                    Seda.Play();
                    if (PowerCell == false)
                    {
                        BtnoTxt.SetActive(false);
                        tik.SetActive(true);
                    }
                }
            }
        }
    }
}
