/*
 * Purchase slot for tier Add of the item stored under EsmDasga. Start unlocks the slot based on
 * the player's level and the previous tier, LateUpdate colors each requirement, and Kharid spends
 * the materials and stores Add as the owned tier.
 */
using UnityEngine;
using UnityEngine.UI;

public class QolabSell : MonoBehaviour
{
    public string EsmDasga;
    public int Add;
    public int[] tedadNiaz;
    public string[] material;
    private bool Nakhar;
    public Text[] txtAdad;
    public AudioSource Seda;
    public GameObject BtnoTxt;
    public GameObject tik;
    public GameObject Lock;
    public int LVlNeed;
    private int Lvl;
    private int AddQolab;

    private void Start()
    {
        Lvl = PlayerPrefs.GetInt("level");
        AddQolab = PlayerPrefs.GetInt(EsmDasga);

        // Unlocks when the level is high enough and the previous tier is owned; for example, Add 3
        // needs a stored value of 2 or more.
        if (Lvl >= LVlNeed && AddQolab >= Add-1)
        {
            Lock.SetActive(false);
            BtnoTxt.SetActive(true);
        }

        for (int i = 0; i < txtAdad.Length; i++)
        {
            txtAdad[i].text = "" + tedadNiaz[i];
        }
        if (PlayerPrefs.GetInt(EsmDasga) >= Add)
        {
            BtnoTxt.SetActive(false);
            tik.SetActive(true);
        }

    }
    private void LateUpdate()
    {
        for (int i = 0; i < txtAdad.Length; i++)
        {
            // Indexes material and tedadNiaz with txtAdad's indices, so both arrays must be at
            // least as long as txtAdad.
            if (txtAdad[i] && PlayerPrefs.GetInt(material[i]) >= tedadNiaz[i])
            {
                txtAdad[i].color = Color.white;
            }
            else
            {
                txtAdad[i].color = Color.red;
            }
        }
    }

    public void Kharid()
    {
        Nakhar = false;
        // Checks every material before spending any, so a shortfall leaves all counts unchanged.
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
                // The purchase is recorded on the last deduction; with an empty material array the
                // loop never runs and nothing is recorded.
                if (i == material.Length - 1)
                {
                    PlayerPrefs.SetInt(EsmDasga, Add);
                    Seda.pitch = Random.Range(0.9f, 1.1f);
                    Seda.Play();
                    BtnoTxt.SetActive(false);
                    tik.SetActive(true);
                }
            }
        }

    }
}
