/*
 * Runs the player's attacks. Update starts an attack animation while the attack input is held,
 * energy is above zero and the cooldown has run out. AttackBTN spends one energy and applies hits
 * for the active weapon flag. Attacking stays true until ResetAttack is called. Ammo is saved in
 * the "Bullet" pref, and a Tir object is placed in the gun at Start and in ReloadGun, then
 * released by BulletFire. The crona state comes from saved days and halves Selah damage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    public Transform attckPoint;

    public float attackRange;

    public LayerMask layer;
    public LayerMask layer2;
    public LayerMask layer3;
    public LayerMask layer4;

    public LayerMask LayerPirate;

    Animator anim;
    public int attackDamage;

    public bool BagIsFull;
    public bool bagIsFucked;

    public float[] AttackSpeed;

    /// <summary>
    /// Counts down in Update whenever an attack cannot start, including while Attacking is true.
    /// </summary>
    float nextAttackTime;

    public bool Tabar;
    public bool Kolang;
    public bool Selah;
    public bool Gun;

    public GameObject TabarG;
    public GameObject KolangG;
    public GameObject SelahG;
    public GameObject GunG;

    public GameObject JaTabar;
    public GameObject JaKolang;
    public GameObject JaSelah;
    public GameObject JaGun;

    PlayerHealthStafs HealthStaf;

    public bool Attacking;

    /// <summary>
    /// TabarDamage is indexed by the saved "tabar" level in Attack and by the "kolang" level in
    /// Attack2.
    /// </summary>
    public int[] TabarDamage;
    public int[] SelahDamage;
    public int[] drsadDmage;

    public GameObject FloatNum;
    bool AttackBool;
    public GameObject Lamp;
    public GameObject Lamp2;

    public GameObject SwipeHand;

    public bool crona;
    public GameObject CronaIcon;
    public GameObject CronaPArtcle;


    AudioSource SwpeSFX;
    AudioSource Tabrsda;
    AudioSource KolngSda;

    public GameObject Tir;
    public GameObject TirPrefab;
    public GameObject Tofng;
    Tir TirCode;
    public Transform PosTir;

    public ParticleSystem Partcle;
    int BulletNum;

    CheckBtnTbrMabr CheckBullet;

  
    void Start()
    {
        anim = this.gameObject.GetComponent<Animator>();
        HealthStaf = FindObjectOfType<PlayerHealthStafs>();
        SwpeSFX = SwipeHand.GetComponent<AudioSource>();
        Tabrsda = TabarG.GetComponent<AudioSource>();
        KolngSda = KolangG.GetComponent<AudioSource>();

        BulletNum = PlayerPrefs.GetInt("Bullet");
        CheckBullet = FindObjectOfType<CheckBtnTbrMabr>();
        // The Tir object is made only when ammo is above zero, so TirCode is set only then.
        if (BulletNum > 0)
        {
            Tir = Instantiate(TirPrefab, PosTir.position, PosTir.rotation);
            Tir.transform.parent = Tofng.transform;
            TirCode = Tir.GetComponent<Tir>();
        }
        // For example, with CronaDay 5 and Vaxan 0, day 7 gives 5 + 3 = 8 > 7, so crona is on, and
        // day 8 gives 8 > 8, so it is off. Days before 3 never set it.
        if (PlayerPrefs.GetInt("CronaDay") + 3 > PlayerPrefs.GetInt("Day") && PlayerPrefs.GetInt("Day") >= 3 && PlayerPrefs.GetInt("Vaxan") == 0)
        {
            crona = true;
            CronaIcon.SetActive(true);
        }
        StartCoroutine("CheckSomeStaf");
    }

    private void Update()
    {
        if (nextAttackTime <= 0 && !Attacking)
        {
            // The gun branch sets no cooldown, so only ResetAttack paces shots, and with no
            // bullets nothing starts.
            if (AttackBool && HealthStaf.Curenrgy > 0)
            {
                if (Gun)
                {

                    if (BulletNum > 0)
                    {
                        Attacking = true;
                        anim.SetTrigger("Shelik");
                    }

                } else
                {
                    // The saved "attack speed" value indexes AttackSpeed and gives the cooldown in
                    // seconds.
                    nextAttackTime = AttackSpeed[PlayerPrefs.GetInt("attack speed")];
                    anim.SetTrigger("attack");
                    Attacking = true;
                }
      
            }
            
        } else
        {
            nextAttackTime -= Time.deltaTime;
        }

    }

    /// <summary>
    /// Restarts itself every second. A Lamp value of 1 enables Lamp, and 2 enables both lamps.
    /// Other values change neither lamp, and a lamp is never turned off here.
    /// </summary>
    IEnumerator CheckSomeStaf()
    {
        yield return new WaitForSeconds(1);

        if (PlayerPrefs.GetInt("Lamp") == 1)
        {
            Lamp.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("Lamp") == 2)
        {
            Lamp2.SetActive(true);
            Lamp.SetActive(true);
        }
        if (crona)
        {
            CronaPArtcle.SetActive(true);
        } else
        {
            CronaPArtcle.SetActive(false);
        }
        StartCoroutine("CheckSomeStaf");
    }

    public void AttackBTN()
    {
        // Energy is spent before the weapon is chosen. When none of Tabar, Kolang or Selah is set,
        // including when Gun is set, Attack4 runs.
        HealthStaf.Curenrgy--;
        if (Tabar)
        {
            Attack();
            return;
        }
        if(Kolang)
        {
            Attack2();
            return;
        }
        if(Selah)
        {
            Attack3();
            return;
        }
        Attack4();


    }
    public void ResetAttack()
    {
        Attacking = false;
    }
    void Attack()
    {
        // The radius is fixed at 1.4. A collider with both TreeHealth and SangHealth is damaged
        // twice, and the sound plays twice.
        Collider2D[] hitenemy = Physics2D.OverlapCircleAll(attckPoint.position, 1.4f, layer);
        foreach(Collider2D enemy in hitenemy)
        {
            if (enemy.GetComponent<TreeHealth>() != null)
            {
                enemy.GetComponent<TreeHealth>().TakeDamage(TabarDamage[PlayerPrefs.GetInt("tabar")]);
                Tabrsda.pitch = Random.Range(0.8f, 1.3f);
                Tabrsda.Play();
            }
            if (enemy.GetComponent<SangHealth>() != null)
            {
                enemy.GetComponent<SangHealth>().TakeDamage(TabarDamage[PlayerPrefs.GetInt("tabar")]);
                Tabrsda.pitch = Random.Range(0.8f, 1.3f);
                Tabrsda.Play();
            }
        }
    }
    void Attack2()
    {
        Collider2D[] hitenemy = Physics2D.OverlapCircleAll(attckPoint.position, 1.4f, layer2);
        foreach (Collider2D enemy in hitenemy)
        {
            enemy.GetComponent<SangHealth>().TakeDamage(TabarDamage[PlayerPrefs.GetInt("kolang")]);
            KolngSda.pitch = Random.Range(0.8f, 1.3f);
            KolngSda.Play();
        }
    }
    void Attack3()
    {
        // Three sweeps with a radius of 2.2 use layer3, layer4 and LayerPirate, so a collider
        // matched by more than one mask is hit once per sweep.
        Collider2D[] hitenemy = Physics2D.OverlapCircleAll(attckPoint.position, 2.2f, layer3);
        foreach (Collider2D enemy in hitenemy)
        {
            // Base damage plus a percentage bonus. For example, SelahDamage 20 and drsadDmage 15
            // give 20 + (15*20)/100 = 23, and crona halves that to 11 with integer division.
            int Dmg = SelahDamage[PlayerPrefs.GetInt("selah")] + ((drsadDmage[PlayerPrefs.GetInt("AdSkill")] * SelahDamage[PlayerPrefs.GetInt("selah")]) / 100);
            if (crona)
            {
                Dmg /= 2;
            }
            enemy.GetComponent<AnimalHealth>().TakeDamage(Dmg);
            GameObject FLN =  Instantiate(FloatNum, enemy.transform.position, Quaternion.identity);
            FLN.GetComponent<FloatingNumber>().DamageNumber = Dmg;
        }
        Collider2D[] hitenemy2 = Physics2D.OverlapCircleAll(attckPoint.position, 2.2f, layer4);
        foreach (Collider2D enemy in hitenemy2)
        {
            int Dmg = SelahDamage[PlayerPrefs.GetInt("selah")] + ((drsadDmage[PlayerPrefs.GetInt("AdSkill")] * SelahDamage[PlayerPrefs.GetInt("selah")]) / 100);
            if (crona)
            {
                Dmg /= 2;
            }
            enemy.GetComponent<AnimalHealth>().TakeDamage(Dmg);
            GameObject FLN = Instantiate(FloatNum, enemy.transform.position, Quaternion.identity);
            FLN.GetComponent<FloatingNumber>().DamageNumber = Dmg;
        }
        Collider2D[] hitenemy3 = Physics2D.OverlapCircleAll(attckPoint.position, 2.2f, LayerPirate);
        foreach (Collider2D enemy in hitenemy3)
        {
            int Dmg = SelahDamage[PlayerPrefs.GetInt("selah")] + ((drsadDmage[PlayerPrefs.GetInt("AdSkill")] * SelahDamage[PlayerPrefs.GetInt("selah")]) / 100);
            if (crona)
            {
                Dmg /= 2;
            }
            enemy.GetComponent<PirateHealth>().TakeDamage(Dmg);
            GameObject FLN = Instantiate(FloatNum, enemy.transform.position, Quaternion.identity);
            FLN.GetComponent<FloatingNumber>().DamageNumber = Dmg;
        }

    }
    void Attack4()
    {
        Collider2D[] hitenemy = Physics2D.OverlapCircleAll(attckPoint.position, 1.4f, layer3);
        foreach (Collider2D enemy in hitenemy)
        {
            // Damage is fixed at 5 and is not halved by crona.
            enemy.GetComponent<AnimalHealth>().TakeDamage(5);
            GameObject FLN = Instantiate(FloatNum, enemy.transform.position, Quaternion.identity);
            FLN.GetComponent<FloatingNumber>().DamageNumber = 5;
        }
        Collider2D[] hitenemy2= Physics2D.OverlapCircleAll(attckPoint.position, 1.4f, LayerPirate);
        foreach (Collider2D enemy in hitenemy2)
        {
            enemy.GetComponent<PirateHealth>().TakeDamage(5);
            GameObject FLN = Instantiate(FloatNum, enemy.transform.position, Quaternion.identity);
            FLN.GetComponent<FloatingNumber>().DamageNumber = 5;
        }
    }
    public void BulletFire()
    {
        // Enabling Tir and unparenting it sends the bullet off on its own. The count is then
        // saved, and CheckTir refreshes the display. ReloadGun must run before the next shot so
        // that Tir and TirCode refer to a new object.
        TirCode.enabled = true;
        Tir.transform.parent = null;
        Partcle.Play();
        BulletNum--;
        PlayerPrefs.SetInt("Bullet", BulletNum);
        CheckBullet.CheckTir();
    }
    public void ReloadGun()
    {
        if(BulletNum > 0)
        {
            Tir = Instantiate(TirPrefab, PosTir.position, PosTir.rotation);
            Tir.transform.parent = Tofng.transform;
            float Scalex = Tir.transform.localScale.x;
            Tir.transform.rotation = PosTir.transform.rotation;
            // A mirrored prefab is flipped: for example, a scale of (-1, 1, 1) becomes (1, -1,
            // -1).
            if (Scalex < 0)
            {
                Tir.transform.localScale = new Vector3(-Scalex, Scalex, Scalex);
            }
            TirCode = Tir.GetComponent<Tir>();
        }

    }
    public void SwipeSound()
    {
        SwpeSFX.Play();
        SwpeSFX.pitch = Random.Range(0.8f, 1.3f);

    }
    /// <summary>
    /// attackDown and attackUp set the held-input flag that Update reads each frame.
    /// </summary>
    public void attackDown()
    {
        AttackBool = true;
    }
    public void attackUp()
    {
        
        AttackBool = false;

    }

    void OnDrawGizmosSelected()
    {
        if (attckPoint == null)
            return;
        Gizmos.DrawWireSphere(attckPoint.position, attackRange);
    }

    /// <summary>
    /// Each Ja object shows the opposite of its weapon object, so a weapon appears either held or
    /// stowed.
    /// </summary>
    public void ToggleWeapon(bool tabar, bool kolang, bool selah, bool gun)
    {
        Tabar = tabar;
        Kolang = kolang;
        Selah = selah;
        Gun = gun;

        TabarG.SetActive(Tabar);
        KolangG.SetActive(Kolang);
        SelahG.SetActive(Selah);
        GunG.SetActive(Gun);
        JaTabar.SetActive(!Tabar);
        JaKolang.SetActive(!Kolang);
        JaSelah.SetActive(!Selah);
        JaGun.SetActive(!Gun);
    }

    public void tabarBTN()
    {
        // Toggles Tabar and clears the other weapons, so pressing it while Tabar is held stows all
        // four. The other button methods work the same way for their own weapon.
        ToggleWeapon(!Tabar, false, false, false);
    }

    public void kolangBTN()
    {
        ToggleWeapon(false, !Kolang, false, false);
    }

    public void selahBTN()
    {
        ToggleWeapon(false, false, !Selah, false);
    }
    public void GunBtn()
    {
        ToggleWeapon(false, false, false, !Gun);
    }

    public void AllGHalaf()
    {
        ToggleWeapon(false, false, false, false);
    }
}
