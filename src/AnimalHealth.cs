/*
 * Tracks an animal's health, keeps it hidden until its respawn day, and turns kills into xp, drops
 * and counters saved in PlayerPrefs. Ordinary animals die in two stages: the first lethal hit runs
 * Die and leaves a frozen carcass, and any later hit runs Des to drop ItemDrop, grant xp and
 * destroy the object. With prande set, the first lethal hit pays out at once. With BossFight also
 * set, it instead plays the boss death once and sets the MarBoss key that PassManager checks.
 */
using UnityEngine;

public class AnimalHealth : MonoBehaviour
{
    public float MaxHealth;
    public float currentHealth;
    public GameObject DieParticl;
    public GameObject hitParticl;
    public GameObject ItemDrop;
    public int Xp;
    public GameObject Pelk;
    public GameObject bleeding;
    public GameObject blood;
    public bool dead;
    public bool collAzad;
    public GameObject zakhm;
    public bool prande;

    public bool BossFight;
    public Animator animboss;
    bool bossdead;

    public string AchivName;

    public bool bossbol;
    public int SpawnDay;
    public bool Snowman;
    public bool Hamishe;
    public bool Coal;

    // Start is called before the first frame update
    void Start()
    {
        currentHealth = MaxHealth;
        // An animal that died on day D stays inactive while D + SpawnDay exceeds the current day.
        // Dying on day 3 with SpawnDay 2 hides it on days 3 and 4 and shows it on day 5. A missing
        // key reads as 0, and Hamishe or a Day of 0 skips the check.
        if (PlayerPrefs.GetInt(gameObject.name+ "Dead Day") + SpawnDay > PlayerPrefs.GetInt("Day") && PlayerPrefs.GetInt("Day") > 0 && Hamishe==false)
        {
            gameObject.SetActive(false);
        }
    }

    public void TakeDamage(int Damage)
    {
        if (prande == false)
        {
            // A hit on an animal without Agro puts RandomMove into Khorde at speed 7 and starts
            // its TimeToChange coroutine from this component.
            if (GetComponent<RandomMove>().Agro == false)
            {
                GetComponent<RandomMove>().Khorde = true;
                GetComponent<RandomMove>().speed = 7;
                StartCoroutine(GetComponent<RandomMove>().TimeToChange());
            }
            currentHealth -= Damage;
            Instantiate(hitParticl, transform.position, hitParticl.transform.rotation);
            if (currentHealth <= MaxHealth / 2)
            {
                if (bleeding != null && Snowman == false)
                {
                    bleeding.SetActive(true);
                    zakhm.SetActive(true);
                }                
            }
            // Die does not reset health, so it stays at or below zero. From 100 with hits of 30 it
            // reads 70, 40, 10, then -20 and Die runs; the next hit runs Des.
            if (currentHealth <= 0)
            {
                if (dead == false && Snowman == false)
                {
                    Die();
                }
                else if (dead == true || Snowman)
                {
                    Des();
                    // A carcass animal was counted in Die already.
                    if (Snowman)
                    {
                        PlayerPrefs.SetInt(AchivName, PlayerPrefs.GetInt(AchivName) + 1);
                    }
                }
            }
        }
        else
        {
            currentHealth -= Damage;
            Instantiate(hitParticl, transform.position, hitParticl.transform.rotation);
            if (currentHealth <= 0)
            {
                if (BossFight == false)
                {
                    PlayerPrefs.SetInt("xp",PlayerPrefs.GetInt("xp") + Xp);
                    Instantiate(DieParticl, transform.position, DieParticl.transform.rotation);
                    PlayerPrefs.SetInt(AchivName, PlayerPrefs.GetInt(AchivName) + 1);
                    if (bossbol == false)
                    {
                        PlayerPrefs.SetInt(gameObject.name + "Dead Day", PlayerPrefs.GetInt("Day"));
                    }
                    if (Coal == true)
                    {
                        Instantiate(ItemDrop, transform.position, ItemDrop.transform.rotation);
                    }
                    Destroy(gameObject);
                }
                else if (bossdead == false)
                {
                    // bossdead limits the boss death to one run, since later hits still find
                    // health at or below zero; here DieParticl is activated rather than spawned.
                    PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + Xp);
                    animboss.GetComponent<Animator>().SetTrigger("die");
                    DieParticl.SetActive(true);
                    bossdead = true;
                    PlayerPrefs.SetInt("MarBoss", 1);
                }
                
            }
        }

    }

    void Die()
    {
        // Disabling CheckAnimal and clearing the tag keep PlayerChckAnimal from toggling the
        // carcass; the frozen body and disabled RandomMove hold it in place.
        gameObject.GetComponent<CheckAnimal>().enabled = false;
        transform.gameObject.tag = "Untagged";
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;        
        bleeding.GetComponent<DestroyAfterSec>().enabled = true;
        bleeding.transform.parent = null;
        bleeding.transform.localScale = new Vector3(1, 0.5f, 1);
        if (collAzad == false)
        {
            gameObject.GetComponent<CircleCollider2D>().isTrigger = true;
        }
        gameObject.GetComponent<RandomMove>().enabled = false;
        gameObject.GetComponent<Animator>().SetTrigger("die");
        Destroy(gameObject.GetComponent<pelk>());
        Pelk.SetActive(true);
        transform.position = new Vector3(transform.position.x,transform.position.y,0.5f);
        Instantiate(blood,bleeding.transform.position, blood.transform.rotation);
        dead = true;
        PlayerPrefs.SetInt(AchivName, PlayerPrefs.GetInt(AchivName) + 1);
    }

    void Des()
    {
        Instantiate(ItemDrop, transform.position, ItemDrop.transform.rotation);
        if (Snowman)
        {
            Instantiate(blood, transform.position, blood.transform.rotation);
        }
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + Xp);
        if (bossbol == false)
        {
            PlayerPrefs.SetInt(gameObject.name + "Dead Day", PlayerPrefs.GetInt("Day"));
        }
        Destroy(gameObject);
    }
}
