/*
 * Drives one clothing or shoe craft button, chosen by the Lebas or Kafsh flag. Every frame Update
 * reads the player level and seven material counts from PlayerPrefs, shows each as "have (need)"
 * in white or red, and swaps in the crafted sprite once this item is owned. Craft works on those
 * cached counts: the first successful press buys the item and subtracts every cost, and a later
 * press equips it. Ownership lives under "lebas"/"kafsh" plus the GameObject name, the equipped
 * item under "lebas"/"kafsh" as an index, and ManageTabrMabar is told after every press.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothCraft : MonoBehaviour
{
     /// <summary>
     /// Level read on the previous frame; Update tests it before refreshing, so the lock overlay
     /// goes one frame after the level is reached.
     /// </summary>
     int Lvl;
    public GameObject axRo;
    public int lvlNeed;
    public int BargNeed, PashmNeed,
    AhnNeed,
    TalaNeed,
    AlmasNeed,postNeed,IradNeed;

    public Text Bargtxt, Pashmtxt, ahntxt, talatxt, almstxt, posttxt, IradTxt;
    /// <summary>
    /// Value stored as the equipped item when this button equips; Start compares the stored value
    /// with it to place the tick.
    /// </summary>
    public int index;
    ManageTabrMabar Manager;
    /// <summary>
    /// Counts cached each frame by Update; Craft checks and subtracts against these, not fresh
    /// reads.
    /// </summary>
    int curBarg, curPashm, curAhn, curPost, curTala, curAlms, curIrad;
    public Image btnSprite;
    public Sprite Gerdi;
    public bool Lebas;
    public bool Kafsh;
    public GameObject Tik;
    public GameObject things;
    AudioSource errorSeda, craftSeda;

    void Start()
    {
        // Both sound objects must exist in the scene under these exact names, or Start fails here.
        Manager = FindObjectOfType<ManageTabrMabar>();
        errorSeda = GameObject.Find("error seda").GetComponent<AudioSource>();
        craftSeda = GameObject.Find("craft seda").GetComponent<AudioSource>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so with nothing saved the button whose
        // index is 0 gets the tick.
        if (PlayerPrefs.GetInt("lebas") == index && Lebas)
        {
            // Passing false keeps the tick's local values; the next line then puts it exactly on
            // the button's position.
            Tik.transform.SetParent(btnSprite.gameObject.transform, false);
            Tik.transform.position = btnSprite.transform.position;

        }
        if (PlayerPrefs.GetInt("kafsh") == index && Kafsh)
        {

            Tik.transform.SetParent(btnSprite.gameObject.transform, false);
            Tik.transform.position = btnSprite.transform.position;

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Removes the lock overlay once the level requirement is met.
        if (Lvl >= lvlNeed)
        {
            Destroy(axRo.gameObject);
        }
        Lvl = PlayerPrefs.GetInt("level");

        curBarg = PlayerPrefs.GetInt("barg");
        curPashm = PlayerPrefs.GetInt("pashm");
        curPost = PlayerPrefs.GetInt("post");
        curAhn = PlayerPrefs.GetInt("shmsh-ahn");
        curTala = PlayerPrefs.GetInt("shmsh-tala");
        curAlms = PlayerPrefs.GetInt("almas");
        curIrad = PlayerPrefs.GetInt("shmsh-Iradium");
        // Ownership is keyed by the GameObject name, so two buttons with the same name share one
        // owned flag.
        if (PlayerPrefs.GetInt("lebas" + gameObject.name) == 1 && Lebas)
        {
            btnSprite.sprite = Gerdi;
            Destroy(things.gameObject);
        }
        if (PlayerPrefs.GetInt("kafsh" + gameObject.name) == 1 && Kafsh)
        {
            btnSprite.sprite = Gerdi;
            Destroy(things.gameObject);
        }
        if (Bargtxt)
        {
            // Example: 10 leaves with BargNeed 4 shows "10 (4)" in white; with 3 leaves it shows
            // "3 (4)" in red.
            Bargtxt.text = curBarg + " (" + BargNeed + ")";
            if (curBarg >= BargNeed)
            {
                Bargtxt.color = Color.white;
            }
            else
            {
                Bargtxt.color = Color.red;
            }
        }
        if (Pashmtxt)
        {
            Pashmtxt.text = curPashm + " (" + PashmNeed + ")";
            if (curPashm >= PashmNeed)
            {
                Pashmtxt.color = Color.white;
            }
            else
            {
                Pashmtxt.color = Color.red;
            }
        }
        if (posttxt)
        {
            posttxt.text = curPost + " (" + postNeed + ")";
            if (curPost >= postNeed)
            {
                posttxt.color = Color.white;
            }
            else
            {
                posttxt.color = Color.red;
            }
        }
        if (ahntxt)
        {
            ahntxt.text = curAhn + " (" + AhnNeed + ")";
            if (curAhn >= AhnNeed)
            {
                ahntxt.color = Color.white;
            }
            else
            {
                ahntxt.color = Color.red;
            }
        }

        if (talatxt)
        {
            talatxt.text = curTala + " (" + TalaNeed + ")";
            if (curTala >= TalaNeed)
            {
                talatxt.color = Color.white;
            }
            else
            {
                talatxt.color = Color.red;
            }
        }
        if (almstxt)
        {
            almstxt.text = curAlms + " (" + AlmasNeed + ")";
            if (curAlms >= AlmasNeed)
            {
                almstxt.color = Color.white;
            }
            else
            {
                almstxt.color = Color.red;
            }
        }
        if (IradTxt)
        {
            IradTxt.text = curIrad + " (" + IradNeed + ")";
            if (curIrad >= IradNeed)
            {
                IradTxt.color = Color.white;
            }
            else
            {
                IradTxt.color = Color.red;
            }
        }


    }


    public void Craft()
    {

        // Lebas is checked first, so when both flags are on only the clothing branch runs.
        if (Lebas)
        {
            if (PlayerPrefs.GetInt("lebas" + gameObject.name) == 0)
            {
                // Every one of the seven counts must cover its need; a single shortfall plays the
                // error sound and changes nothing.
                if (curBarg >= BargNeed && curPashm >= PashmNeed && curPost >= postNeed && curAhn >= AhnNeed && curTala >= TalaNeed && curAlms >= AlmasNeed && curIrad >= IradNeed)
                {
                    craftSeda.Play();
                    // Buying only marks the item owned; it is equipped on a later press through
                    // the branch below.
                    PlayerPrefs.SetInt("lebas" + gameObject.name, 1);
                    //khat aqvl
                    curBarg = curBarg - BargNeed;
                    PlayerPrefs.SetInt("barg", curBarg);
                    //khat dovom
                    curPashm = curPashm - PashmNeed;
                    PlayerPrefs.SetInt("pashm", curPashm);
                    //khat3
                    curPost = curPost - postNeed;
                    PlayerPrefs.SetInt("post", curPost);
                    //khat 4
                    curAhn = curAhn - AhnNeed;
                    PlayerPrefs.SetInt("shmsh-ahn", curAhn);
                    //khat 5
                    curTala = curTala - TalaNeed;
                    PlayerPrefs.SetInt("shmsh-tala", curTala);
                    //khat6
                    curAlms = curAlms - AlmasNeed;
                    PlayerPrefs.SetInt("almas", curAlms);
                    //khat7
                    curIrad = curIrad - IradNeed;
                    PlayerPrefs.SetInt("shmsh-Iradium", curIrad);
                }
                else
                {
                    errorSeda.Play();
                }
            }
            else if (PlayerPrefs.GetInt("lebas" + gameObject.name) == 1)
            {
                // Equipping stores this button's index as the one worn item and moves the shared
                // tick onto this button.
                PlayerPrefs.SetInt("lebas", index);
                Tik.transform.SetParent(btnSprite.gameObject.transform, false);
                Tik.transform.position = btnSprite.transform.position;
            }
        }//lebas
        else if (Kafsh)
        {
            // Same flow as the clothing branch, using the "kafsh" keys.
            if (PlayerPrefs.GetInt("kafsh" + gameObject.name) == 0)
            {
                if (curBarg >= BargNeed && curPashm >= PashmNeed && curPost >= postNeed && curAhn >= AhnNeed && curTala >= TalaNeed && curAlms >= AlmasNeed && curIrad >= IradNeed)
                {
                    craftSeda.Play();
                    PlayerPrefs.SetInt("kafsh" + gameObject.name, 1);
                    //khat aqvl
                    curBarg = curBarg - BargNeed;
                    PlayerPrefs.SetInt("barg", curBarg);
                    //khat dovom
                    curPashm = curPashm - PashmNeed;
                    PlayerPrefs.SetInt("pashm", curPashm);
                    //khat3
                    curPost = curPost - postNeed;
                    PlayerPrefs.SetInt("post", curPost);
                    //khat 4
                    curAhn = curAhn - AhnNeed;
                    PlayerPrefs.SetInt("shmsh-ahn", curAhn);
                    //khat 5
                    curTala = curTala - TalaNeed;
                    PlayerPrefs.SetInt("shmsh-tala", curTala);
                    //khat6
                    curAlms = curAlms - AlmasNeed;
                    PlayerPrefs.SetInt("almas", curAlms);
                    //khat7
                    curIrad = curIrad - IradNeed;
                    PlayerPrefs.SetInt("shmsh-Iradium", curIrad);
                }
                else
                {
                    errorSeda.Play();
                }
            }
            else if (PlayerPrefs.GetInt("kafsh" + gameObject.name) == 1)
            {
                PlayerPrefs.SetInt("kafsh", index);
                Tik.transform.SetParent(btnSprite.gameObject.transform, false);
                Tik.transform.position = btnSprite.transform.position;
            }
        }//Kafsh
        // Runs after every press, bought, equipped or refused.
        Manager.CheckTabarMabar();
    }
}
