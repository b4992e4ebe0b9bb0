/*
 * Runs a seated meal scene for the player, a companion picked from saved gift flags and an
 * optional kid. Start caches their components and absolute x scales, so it must run before the
 * public methods. Those methods show a black overlay, seat and face everyone, restore movement,
 * hide the overlay, play sounds and apply the food's stats. The companion and kid take part only
 * while their RaftarZanesh has bidar set.
 */
using UnityEngine;

public class KhordnQaza : MonoBehaviour
{
    PlayerHealthStafs HealStafs;
    public int food;
    public int water;
    public int heal;
    public int energy;
    public GameObject Player;
    public GameObject BlackAnim;
    public GameObject Zansh;
    public GameObject Btns;
    public GameObject Bache;
    public GameObject[] zana;
    public GameObject[] QazaHa;
    public GameObject[] QazaBache;
    public Transform PosP;
    public Transform PosZn;
    public Transform PosKid;
    private RaftarZanesh RftrZan;
    private RaftarZanesh RftarKid;
    private KidAfterFood AfterFoodKidCode;
    private float Ps;
    private float Zs;
    private float Ks;
    private Animator Anim;
    public AudioSource Qza;
    public AudioSource Ab;
    private Rigidbody2D plyrRig;
    private int kid;
    // Start is called before the first frame update
    void Start()
    {
        kid = PlayerPrefs.GetInt("KidGrow");
        HealStafs = FindObjectOfType<PlayerHealthStafs>();
        Anim = GetComponent<Animator>();
        plyrRig = Player.GetComponent<Rigidbody2D>();
        // If both gift flags are 1, the second check wins and zana[1] is used; if neither is 1,
        // Zansh keeps its Inspector value.
        if (PlayerPrefs.GetInt("Angela Gift Ezd") == 1)
        {
            Zansh = zana[0];
        }
        if (PlayerPrefs.GetInt("Anna Gift Ezd") == 1)
        {
            Zansh = zana[1];
        }
        RftrZan = Zansh.GetComponent<RaftarZanesh>();
        // Bache may be unset; each later use of RftarKid and AfterFoodKidCode sits behind this
        // same null test.
        if (Bache)
        {
            RftarKid = Bache.GetComponent<RaftarZanesh>();
            AfterFoodKidCode = Bache.GetComponent<KidAfterFood>();
            Ks = Bache.transform.localScale.x;
            Ks = Mathf.Abs(Ks);
        }
        // Storing absolute values lets later code choose a facing by sign alone: a scale of -2
        // stores 2, so -1 * Ps is negative whatever the current facing.
        Ps = Player.transform.localScale.x;
        Ps = Mathf.Abs(Ps);
        Zs = Zansh.transform.localScale.x;
        Zs = Mathf.Abs(Zs);
    }

    public void SarMiz()
    {
        BlackAnim.SetActive(true);
        Anim.enabled = true;
    }
    public void Beshinan()
    {
        Btns.SetActive(false);
        Player.transform.position = PosP.position;
        // Freezing all axes and disabling the collider keep physics from moving the player off
        // PosP while seated.
        plyrRig.constraints = RigidbodyConstraints2D.FreezeAll;
        Player.GetComponent<Animator>().SetFloat("speed",0);
        Player.GetComponent<CapsuleCollider2D>().enabled = false;
        Player.transform.localScale = new Vector3(-1 * Ps, Ps, Ps);
        // A companion with bidar false stays where it is; disabling RaftarZanesh stops its Update
        // from walking it away again.
        if (RftrZan.bidar)
        {
            Zansh.transform.position = PosZn.position;
            Zansh.GetComponent<CapsuleCollider2D>().enabled = false;
            RftrZan.Bshin();
            RftrZan.enabled = false;     
        }
        if (Bache && RftarKid.bidar)
        {
            Bache.transform.position = PosKid.position;
            Bache.GetComponent<CapsuleCollider2D>().enabled = false;
            RftarKid.Bshin();
            RftarKid.enabled = false;
        }
    }
    
    public void SetZ()
    {
        if (RftrZan.bidar)
        {
                // Positive sign, the opposite of the player's -1 * Ps in Beshinan.
                Zansh.transform.localScale = new Vector3(1 * Zs, Zs, Zs);              
        }      
        if (Bache && RftarKid.bidar)
        {
            Bache.transform.localScale = new Vector3(1 * Ks, Ks, Ks);
        }    
    }
    public void AfterMiz()
    {
        Player.GetComponent<CapsuleCollider2D>().enabled = true;
        plyrRig.constraints = RigidbodyConstraints2D.None;
        // This overwrites the None set just above, so rotation ends up frozen and position free.
        plyrRig.constraints = RigidbodyConstraints2D.FreezeRotation;
        if (RftrZan.bidar)
        {
            Zansh.GetComponent<CapsuleCollider2D>().enabled = true;
            RftrZan.enabled = true;
            RftrZan.SpotNum = 4;
        }
        if (Bache && RftarKid.bidar)
        {
            Bache.GetComponent<CapsuleCollider2D>().enabled = true;
            // The kid's RaftarZanesh stays off and KidAfterFood runs in its place, while the
            // companion resumes its route at spot 4.
            RftarKid.enabled=false;
            AfterFoodKidCode.enabled = true;
            RftarKid.SpotNum = 4;
        }

    }
    public void OffBlack()
    {
        Btns.SetActive(true);
        Anim.enabled = false;
        BlackAnim.SetActive(false);
    }
    public void SedaQaza()
    {
        // Float Random.Range includes both ends, so pitch lies from 0.8 to 1.2; SedaAb uses the
        // same range.
        Qza.pitch = Random.Range(0.8f, 1.2f);
        Qza.Play();
    }
    public void SedaAb()
    {
        Ab.pitch = Random.Range(0.8f, 1.2f);
        Ab.Play();
    }
    public void Eat()
    {
        // Each stat is clamped only at its maximum: CurFood 90 plus food 20 with MaxFood 100 gives
        // 110, cut to 100.
        HealStafs.CurFood += food;
        HealStafs.CurWater += water;
        HealStafs.CurHealth += heal;
        HealStafs.Curenrgy += energy;
        if (HealStafs.CurFood > HealStafs.MaxFood)
        {
            HealStafs.CurFood = HealStafs.MaxFood;
        }
        if (HealStafs.CurWater > HealStafs.MaxWater)
        {
            HealStafs.CurWater = HealStafs.MaxWater;
        }
        if (HealStafs.CurHealth > HealStafs.MaxHealth)
        {
            HealStafs.CurHealth = HealStafs.MaxHealth;
        }
        if (HealStafs.Curenrgy > HealStafs.MaxEnrgy)
        {
            HealStafs.Curenrgy = HealStafs.MaxEnrgy;
        }
        for (int u = 0; u < QazaHa.Length; u++)
        {
            QazaHa[u].SetActive(false);
        }
        // kid is read from KidGrow once in Start, so the kid's plates are hidden only if KidGrow
        // was 1 when the scene began.
        if (kid==1)
        {
            for (int u = 0; u < QazaBache.Length; u++)
            {
                QazaBache[u].SetActive(false);
            }
        }
    }
}
