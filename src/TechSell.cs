/*
 * Unlocks one tech upgrade by spending materials, with the upgrade's save key taken from its
 * object name. Start hides Axkhone once the value under esmkhone reaches Addkhone and the saved
 * level reaches LevelNeed. Start also writes the requirement labels and shows tik if the upgrade
 * is already bought. Kharid checks every requirement first, then subtracts each one. On the last
 * material it saves the upgrade flag, adds 5 xp and swaps the button for tik.
 */
using UnityEngine;
using UnityEngine.UI;
public class TechSell : MonoBehaviour {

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

    public int LevelNeed;

	// Use this for initialization
	void Start ()
    {
        EsmDasga = gameObject.name;

        if(PlayerPrefs.GetInt(esmkhone) >= Addkhone && PlayerPrefs.GetInt("level") >= LevelNeed)
        {
            Axkhone.SetActive(false);
        }

        for (int i = 0; i < txtAdad.Length; i++)
        {
            // txtAdad entries may be null; those materials get no label and no coloring.
            if (txtAdad[i] != null)
            {
                txtAdad[i].text = "" + tedadNiaz[i];
            }
        }

        if(PlayerPrefs.GetInt(EsmDasga) >= 1)
        {
            BtnoTxt.SetActive(false);
            tik.SetActive(true);
        }
	}

    private void LateUpdate()
    {
        for (int i = 0; i < txtAdad.Length; i++)
        {
            if(txtAdad[i] != null && PlayerPrefs.GetInt(material[i]) >= tedadNiaz[i])
            {
                txtAdad[i].color = Color.white;
            }
            else if (txtAdad[i] != null)
            {
                txtAdad[i].color = Color.red;
            }
        }
    }

    public void Kharid()
    {
        Nakhar = false;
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
            for (int j = 0; j < material.Length; j++)
            {
                PlayerPrefs.SetInt(material[j], PlayerPrefs.GetInt(material[j]) - tedadNiaz[j]);

                // The completion steps run inside the last iteration, so with an empty material
                // list nothing is saved or shown.
                if (j == material.Length - 1)
                {
                    PlayerPrefs.SetInt(EsmDasga, 1);

                    PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 5);

                    Seda.pitch = Random.Range(0.9f, 1.1f);

                    Seda.Play();

                    BtnoTxt.SetActive(false);
                    tik.SetActive(true);
                }
            }
        }
    }
}
