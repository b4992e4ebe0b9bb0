/*
 * Drives a craft button for a tool: tabar, kolang or selah, chosen by the matching bool.
 * LateUpdate caches the level and seven material counts from PlayerPrefs and colours each label
 * through CheckMaterial. Craft sends each enabled tool kind to checkToCraft, which buys the tool
 * through Cost on the first press and equips it on later presses by storing indexTabr under the
 * kind's key; ManageTabrMabar is told afterwards. Start restores the bought and equipped look from
 * the saved keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class Crafting : MonoBehaviour
{
    public int choobNeed, sangNeed,
    AhnNeed,
    TalaNeed,
    AlmasNeed,postNeed,IradNeed;

    public Text choobtxt, sngtxt, ahntxt, talatxt, almstxt, posttxt, IradTxt;
    /// <summary>
    /// Stored under "tabar", "kolang" or "selah" when this button equips, and compared with those
    /// keys to place the tick.
    /// </summary>
    public int indexTabr;
    ManageTabrMabar Manager;
    int curChob, curSng, curAhn, curPost, curTala, curAlms, curIrad;
    public GameObject btn;
    public bool Tabar;
    public bool Kolang;
    public bool Selah;
    int Lvl;
    public int lvlNeed;
    public GameObject axRo;
    public GameObject Tik;
    public GameObject things;
    public Sprite Gerdi;
    AudioSource errorSeda, craftSeda;

    void Start()
    {
        Manager = FindObjectOfType<ManageTabrMabar>();
        errorSeda = GameObject.Find("error seda").GetComponent<AudioSource>();
        craftSeda = GameObject.Find("craft seda").GetComponent<AudioSource>();

        // A button counts as bought when its named flag is 1 or when it is the equipped index; a
        // missing key reads as 0, so with nothing saved a button whose indexTabr is 0 shows as
        // bought and ticked.
        if ((PlayerPrefs.GetInt("tabar" + gameObject.name) == 1 && Tabar) || PlayerPrefs.GetInt("tabar") == indexTabr && Tabar)
        {
            Destroy(things.gameObject);
            btn.GetComponent<Image>().sprite = Gerdi;
            if (PlayerPrefs.GetInt("tabar") == indexTabr)
            {
                Tik.transform.SetParent(btn.gameObject.transform, false);
                Tik.transform.position = btn.transform.position;
            }
        }

        if ((PlayerPrefs.GetInt("kolang" + gameObject.name) == 1 && Kolang) || PlayerPrefs.GetInt("kolang") == indexTabr && Kolang)
        {
            Destroy(things.gameObject);
            btn.GetComponent<Image>().sprite = Gerdi;
            if (PlayerPrefs.GetInt("kolang") == indexTabr)
            {
                Tik.transform.SetParent(btn.gameObject.transform, false);
                Tik.transform.position = btn.transform.position;
            }
        }

        if ((PlayerPrefs.GetInt("selah" + gameObject.name) == 1 && Selah) || PlayerPrefs.GetInt("selah") == indexTabr && Selah)
        {
            Destroy(things.gameObject);
            btn.GetComponent<Image>().sprite = Gerdi;
            if (PlayerPrefs.GetInt("selah") == indexTabr)
            {
                Tik.transform.SetParent(btn.gameObject.transform, false);
                Tik.transform.position = btn.transform.position;
            }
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
        curChob = PlayerPrefs.GetInt("choob");
        curSng = PlayerPrefs.GetInt("sang");
        curPost = PlayerPrefs.GetInt("post");
        curAhn = PlayerPrefs.GetInt("shmsh-ahn");
        curTala = PlayerPrefs.GetInt("shmsh-tala");
        curAlms = PlayerPrefs.GetInt("almas");
        curIrad = PlayerPrefs.GetInt("shmsh-Iradium");

        CheckMaterial(choobtxt, curChob, choobNeed);
        CheckMaterial(sngtxt, curSng, sangNeed);
        CheckMaterial(posttxt, curPost, postNeed);
        CheckMaterial(ahntxt, curAhn, AhnNeed);
        CheckMaterial(talatxt, curTala, TalaNeed);
        CheckMaterial(almstxt, curAlms, AlmasNeed);
        CheckMaterial(IradTxt, curIrad, IradNeed);
    }

    public void Craft()
    {

        // These checks are separate ifs, not else-ifs, so a button with several flags on runs
        // checkToCraft once per kind.
        if (Tabar)
        {
            checkToCraft("tabar");
        }

        if (Kolang)
        {
            checkToCraft("kolang");
        }

        if (Selah)
        {
            checkToCraft("selah");
        }

        Manager.CheckTabarMabar();

    }

    void checkToCraft(string esm)
    {
        // The flag key joins the kind with the GameObject name, e.g. "tabar" plus the object name.
        if (PlayerPrefs.GetInt(esm + gameObject.name) == 0)
        {
            // Every material must cover its need; otherwise only the error sound plays.
            if ((curChob >= choobNeed) && (curSng >= sangNeed) && (curPost >= postNeed) && (curAhn >= AhnNeed) && (curTala >= TalaNeed) && (curAlms >= AlmasNeed) && (curIrad >= IradNeed))
            {
                PlayerPrefs.SetInt(esm + gameObject.name, 1);
                Cost();
            }
            else
            {
                errorSeda.Play();
            }
        }
        else if (PlayerPrefs.GetInt(esm + gameObject.name) == 1)
        {
            // Equipping overwrites the single saved index for this kind, so only one tool of each
            // kind is equipped at a time.
            PlayerPrefs.SetInt(esm, indexTabr);
            Tik.transform.SetParent(btn.gameObject.transform, false);
            Tik.transform.position = btn.transform.position;
        }
    }

    void Cost()//kharj krdn mavad avalieh
    {
        craftSeda.Play();
        // Each cached count loses its need and is saved, e.g. 12 wood minus choobNeed 5 stores 7.
        curChob = curChob - choobNeed;
        PlayerPrefs.SetInt("choob", curChob);
        curSng = curSng - sangNeed;
        PlayerPrefs.SetInt("sang", curSng);
        curPost = curPost - postNeed;
        PlayerPrefs.SetInt("post", curPost);
        curAhn = curAhn - AhnNeed;
        PlayerPrefs.SetInt("shmsh-ahn", curAhn);
        curTala = curTala - TalaNeed;
        PlayerPrefs.SetInt("shmsh-tala", curTala);
        curAlms = curAlms - AlmasNeed;
        PlayerPrefs.SetInt("almas", curAlms);
        curIrad = curIrad - IradNeed;
        PlayerPrefs.SetInt("shmsh-Iradium", curIrad);


        btn.GetComponent<Image>().sprite = Gerdi;
        Destroy(things.gameObject);
    }

    /// <summary>
    /// A label not set in the Inspector is skipped, so a button can show any subset of materials.
    /// </summary>
    void CheckMaterial(Text txt, int curMat, int matNeed)
    {
        if (txt)
        {
            txt.text = curMat + " (" + matNeed + ")";
            if (curMat >= matNeed)
            {
                txt.color = Color.white;
            }
            else
            {
                txt.color = Color.red;
            }
        }
    }
}
