/*
 * Sells an upgrade for a list of materials held as PlayerPrefs counts. material and tedadNiaz are
 * parallel arrays: entry i costs tedadNiaz[i] of material[i], and txtAdad[i] shows that cost.
 * Kharid spends only when every cost is covered, then writes Addsh to the EsmDasga key, which
 * Start reads on later loads to show tik instead of BtnoTxt.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBase : MonoBehaviour
{

    public string EsmDasga;
    public int[] tedadNiaz;
    public string[] material;
    bool Nakhar;
    public Text[] txtAdad;
    public AudioSource Seda;
    public GameObject BtnoTxt;
    public string esmkhone;
    public int Addkhone;
    public GameObject Axkhone;
    public GameObject tik;
    public int lvlNeed;
    public int Addsh;
    public bool Qomqome;
    public WaterCan WatrChck;

    void Start()
    {
        for (int i = 0; i < txtAdad.Length; i++)
        {
            txtAdad[i].text = "" + tedadNiaz[i];
        }

        // Counts as bought once EsmDasga has reached Addsh, so a higher value set by another
        // purchase also counts.
        if (PlayerPrefs.GetInt(EsmDasga) >= Addsh)
        {
            BtnoTxt.SetActive(false);
            tik.SetActive(true);
        }
    }
    void LateUpdate()
    {
        for (int i = 0; i < txtAdad.Length; i++)
        {
            // Recolored every frame: white when material i is covered, red otherwise.
            if (txtAdad[i] && PlayerPrefs.GetInt(material[i]) >= tedadNiaz[i])
            {
                txtAdad[i].color = Color.white;
            }
            else
            {
                txtAdad[i].color = Color.red;
            }
        }
        // Axkhone hides once esmkhone reaches Addkhone and the level is at least lvlNeed.
        if (PlayerPrefs.GetInt(esmkhone) >= Addkhone && PlayerPrefs.GetInt("level") >= lvlNeed)
        {
            Axkhone.SetActive(false);
        }
    }
    public void Kharid()
    {
        Nakhar = false;
        // This first pass only checks; nothing is spent unless every material passes, so one short
        // material leaves all counts untouched.
        for (int i = 0; i < material.Length; i++)
        {
            if(PlayerPrefs.GetInt(material[i]) < tedadNiaz[i])
            {
                Nakhar = true;
                break;
            }
        }     
        if(Nakhar == false)
        {
            for (int i = 0; i < material.Length; i++)
            {
                PlayerPrefs.SetInt(material[i], PlayerPrefs.GetInt(material[i]) - tedadNiaz[i]);
                // The purchase effects run once, on the last material. With an empty material
                // array the loop never runs and nothing is bought.
                if(i == material.Length - 1)
                {
                    PlayerPrefs.SetInt(EsmDasga, Addsh);
                    Seda.pitch = Random.Range(.9f, 1.1f);
                    Seda.Play();
                    BtnoTxt.SetActive(false);
                    tik.SetActive(true);
                    // Only when Qomqome is set is WatrChck asked to recheck.
                    if(Qomqome == true)
                    {
                        WatrChck.Check();
                    }
                }
            }
        }
    }
}
