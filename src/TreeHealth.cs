/*
 * A tree with two damage stages whose state is kept under its GameObject name and a "num" plus
 * name day key. The first health pool fells Tree: it fades, sets the Animator's "fall" and "rast",
 * gives treeXp, and with Pulm releases the cocos through CocoFall. Hits on Tane then give taneXp
 * and save "KoleshQate" with the day. Start regrows it, gone until half of GrowDays, then
 * "NimRise" at half scale and half health, then full again. DropItems picks the full or half drop
 * and saves "QatShode" or "NimQatShode".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TreeHealth : MonoBehaviour
{
    public int MaxHealth;
    public int MaxTaneHeal;
    private int currentHealth;
    private int HealthTane;
    private Animator anim;
    JoyStick2 joy;
    public GameObject particl;
    public GameObject particlePos;
    public GameObject TaneParticle;
    public GameObject TaneParticlePos;
    bool tane;
    public GameObject Tane;
    public GameObject itemDropTane;
    public int treeXp;
    public int taneXp;
    LevelUp lvl;
    public bool Pulm;

    public bool cocoFalled = false;
    public GameObject collFade;
    string saveName;
    public GameObject Tree;
    public GameObject Saye;
    public GameObject SayeTane;

    public int GrowDays;
    int HalfGrow;
    bool NimRise;
    public GameObject FullDrop;
    public GameObject NimDrop;

    public GameObject[] coco;
    public GameObject miniMapIcon;
    public GameObject treeParticle;
    public SpriteRenderer sprite;
    bool FullRiseBool;
    public AudioSource seda;

    // Start is called before the first frame update
    void Start()
    {
        saveName = this.gameObject.name;
        anim = GetComponent<Animator>();
        joy = FindObjectOfType<JoyStick2>();
        lvl = FindObjectOfType<LevelUp>();

        // Integer division: GrowDays 5 gives HalfGrow 2.
        HalfGrow = GrowDays / 2;
        
        // did shode
        if (PlayerPrefs.GetString(saveName) == "QatShode" || PlayerPrefs.GetString(saveName) == "NimQatShode")
        {
            Destroy(Tree.gameObject);
            Destroy(Saye.gameObject);
            Destroy(collFade.gameObject);
            Tane.transform.GetChild(1).gameObject.SetActive(true);
            tane = true;
            collFade.SetActive(false);
            Destroy(miniMapIcon.gameObject);

            if (PlayerPrefs.GetString(saveName) == "NimQatShode")
            {
                this.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            }

            if (Pulm)
            {
                Destroy(coco[0].gameObject);
                Destroy(coco[1].gameObject);
                Destroy(coco[2].gameObject);
            }
        }

        // kolesh qate
        if(PlayerPrefs.GetString(saveName) == "KoleshQate" && PlayerPrefs.GetInt("num" + saveName) + HalfGrow <= PlayerPrefs.GetInt("Day"))
        {
            this.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            PlayerPrefs.SetString(saveName, "NimRise");
        }
        else if (PlayerPrefs.GetString(saveName) == "KoleshQate" && PlayerPrefs.GetInt("num" + saveName) + GrowDays > PlayerPrefs.GetInt("Day"))
        {
            Destroy(miniMapIcon.gameObject);
            Destroy(this.gameObject);
        }

        // nim rise
        if (PlayerPrefs.GetString(saveName) == "NimRise" && PlayerPrefs.GetInt("num" + saveName) + GrowDays <= PlayerPrefs.GetInt("Day"))
        {
            PlayerPrefs.SetString(saveName, "");
        }
        else if(PlayerPrefs.GetString(saveName) == "NimRise" && PlayerPrefs.GetInt("num" + saveName) + GrowDays > PlayerPrefs.GetInt("Day"))
        {
            this.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }

        // health setting
        if (PlayerPrefs.GetString(saveName) == "NimRise")
        {
            currentHealth = MaxHealth / 2;
            HealthTane = MaxTaneHeal / 2;
        }
        else
        {
            currentHealth = MaxHealth;
            HealthTane = MaxTaneHeal;
        }
        
        // coco disable
        if (PlayerPrefs.GetString(saveName) == "NimRise" && Pulm)
        {
            Destroy(coco[0].gameObject);
            Destroy(coco[1].gameObject);
            Destroy(coco[2].gameObject);
        }
    }

    public void TakeDamage(int Damage)
    {
        // The first pool is used until it hits zero and sets tane. After that, damage only lowers
        // HealthTane.
        if (!tane)
        {
            currentHealth -= Damage;
            anim.SetTrigger("hit");
            Instantiate(particl, particlePos.transform.position, particl.transform.rotation);
            if (currentHealth <= 0)
            {
                StartCoroutine(FadeOut());
                anim.SetBool("fall", true);
                anim.SetBool("rast", joy.rast);
                lvl.currenXp += treeXp;
                PlayerPrefs.SetInt("xp", lvl.currenXp);
                tane = true;
                Destroy(miniMapIcon.gameObject);
                treeParticle.SetActive(true);
                seda.transform.position = this.transform.position;
                seda.Play();

                // Pulm trees need a CocoFall component here, since Farm is called on it.
                if (Pulm)
                {
                    this.GetComponent<CocoFall>().Farm();
                }
            }
        }
        else if (tane)
        {
            HealthTane -= Damage;
            if (HealthTane <= 0)
            {
                // Records the stage before the state is overwritten with "KoleshQate" below, so
                // DropItems can still tell a full tree from a "NimRise" one afterwards.
                if (PlayerPrefs.GetString(saveName) == "")
                {
                    FullRiseBool = true;
                }
                else if (PlayerPrefs.GetString(saveName) == "NimRise")
                {
                    FullRiseBool = false;
                }

                this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                itemDropTane.SetActive(true);
                lvl.currenXp += taneXp;
                PlayerPrefs.SetInt("xp", lvl.currenXp);
                Tane.GetComponent<SpriteRenderer>().enabled = false;
                Destroy(SayeTane.gameObject);
                Instantiate(TaneParticle, TaneParticlePos.transform.position, TaneParticle.transform.rotation);
                PlayerPrefs.SetString(saveName, "KoleshQate");
                PlayerPrefs.SetInt("num" + saveName, PlayerPrefs.GetInt("Day"));


            }
        }

        

    }

    public void DesColl()
    {
        Destroy(collFade.gameObject);
    }

    public void DropItems()
    {
        // "" or a full stage gives FullDrop, and "NimRise" or a half stage gives NimDrop. The
        // saved state then moves on to "QatShode" or "NimQatShode", which Start reads on the next
        // load.
        if (PlayerPrefs.GetString(saveName) == "" || FullRiseBool)
        {
            FullDrop.SetActive(true);
        }
        else if (PlayerPrefs.GetString(saveName) == "NimRise" || !FullRiseBool)
        {
            NimDrop.SetActive(true);
        }

        if (PlayerPrefs.GetString(saveName) == "NimRise")
        {
            PlayerPrefs.SetString(saveName, "NimQatShode");
        }
        else if(PlayerPrefs.GetString(saveName) == "")
        {
            PlayerPrefs.SetString(saveName, "QatShode");
        }
    }

    /// <summary>
    /// After one second the alpha falls from 1 by 0.05 every 0.05 seconds, reaching zero after
    /// about a second more.
    /// </summary>
    IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(1f);

        float fadeAmount = 1;
        while (fadeAmount >= -0.05f)
        {
            Color col = sprite.material.color;
            col.a = fadeAmount;
            sprite.material.color = col;

            yield return new WaitForSeconds(.05f);
            fadeAmount -= 0.05f;
        }
    }

}
