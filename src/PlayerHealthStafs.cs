/*
 * Tracks the player's health, food, water, energy and a damage-absorbing shield, and drives the
 * matching UI bars, texts and wound objects. Once per interval, Update refreshes bars and texts,
 * clamps health, recolours the UI through colors, writes the current values to PlayerPrefs and
 * recomputes the maxima from saved level and equipment. WaterIE and FoodIE loop for the object's
 * lifetime, draining one point per tick, and start the Hungry loop when a stat reaches zero.
 * TakeDamage, poisenTime and Hungry lower CurHealth and can lead to the death sequence, which
 * Revive undoes. Start has to run first because it caches the components and references the other
 * methods use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerHealthStafs : MonoBehaviour
{
    #region Codes
    /// <summary>
    /// CheckHealthMealth overwrites these in Start and again on every Update tick, so values set in
    /// the inspector do not last.
    /// </summary>
    public float MaxFood, MaxWater, MaxEnrgy, MaxHealth;
    /// <summary>
    /// Indexed by the saved "MagicShild" int. The selected entry refills CurShildHealth whenever
    /// the shield breaks or is switched off.
    /// </summary>
    public float[] MaxShildHealth;
    public float CurFood, CurWater,Curenrgy, CurHealth, CurShildHealth;
    /// <summary>
    /// Seconds between one-point drops of water and food in WaterIE and FoodIE.
    /// </summary>
    public float WaterTime, FoodTime;
    /// <summary>
    /// Percent of damage blocked at each saved "ShildSkill" level. TakeDamage indexes it by that
    /// int.
    /// </summary>
    public int[] ShildNums;
    /// <summary>
    /// Extra max health for each saved "lebas" index, added in CheckHealthMealth.
    /// </summary>
    public int[] LebasHealth;
    /// <summary>
    /// Extra max energy indexed by AddBazo, the saved "BazoBand" value that Start reads once.
    /// </summary>
    public int[] EnBazo;
    public Image waterBar, FoodBar,EnergyBar, HealBar;
    public Text FoodTxt, WaterTxt,HealTxt,EnergyTxt;
    public Image healimg,energyimg,foodimg,watrimg;
    /// <summary>
    /// Start fills these with each bar's first child image, and colors recolours each one together
    /// with its bar.
    /// </summary>
    private Image ZirEnergyBar, ZirFoodBar, ZirWaterBar;
    private Rigidbody2D RigidP;
    private int AddBazo;
    /// <summary>
    /// Starts at 0, so the first Update frame refreshes. After that it advances by interval.
    /// </summary>
    private float nextTime;
    #endregion
    #region wounds
    public GameObject[] zakhm;
    public GameObject hitParticl;
    public GameObject Pelk;
    public bool dead;
    public GameObject Blood;
    public Transform HitPos,DiePos;
    public Animator RawAnim;
    /// <summary>
    /// Sends damage to the shield while the shield is active. Otherwise it goes to health after the
    /// skill reduction, followed by effects, wound objects and possibly the death sequence.
    /// </summary>
    public void TakeDamage(int Damage)
    {
        if (!ShildIsActive)
        {
            hitSFX.GetComponent<PlaySound>().PlaySeda();
            // Integer math. With Damage 30 and a 25 percent entry, 30*25/100 is 7 after
            // truncation, so 23 is taken from health.
            int shodn = Damage - (Damage * ShildNums[PlayerPrefs.GetInt("ShildSkill")] / 100);
            CurHealth -= shodn;
            if (CurHealth <= 0) { CurHealth = 0; }
            RawAnim.SetTrigger("Qrmz");
            Instantiate(hitParticl, HitPos.position, hitParticl.transform.rotation);
            GameObject float1 = Instantiate(DamageFloat, gameObject.transform.position, Quaternion.identity);
            float1.GetComponent<FloatingNumber>().DamageNumber = shodn;
            float1.GetComponent<FloatingNumber>().txt.color = Color.red;
            #region zakhm
            // This method only adds wounds: one above half health, two above a quarter, all three
            // below a quarter. colors removes them as health recovers. A value of exactly
            // MaxHealth/4 matches no branch.
            if (CurHealth > MaxHealth / 2)
            {
                zakhm[0].SetActive(true);
                // The wound state is saved so Start can show the same wounds after a reload.
                PlayerPrefs.SetInt("zakhm0", 1);
            }
            else if (CurHealth > MaxHealth / 4)
            {
                zakhm[0].SetActive(true);
                zakhm[1].SetActive(true);
                PlayerPrefs.SetInt("zakhm0", 1);
                PlayerPrefs.SetInt("zakhm1", 1);
            }
            else if(CurHealth < MaxHealth/4)
            {
                zakhm[0].SetActive(true);
                zakhm[1].SetActive(true);
                zakhm[2].SetActive(true);
                PlayerPrefs.SetInt("zakhm0", 1);
                PlayerPrefs.SetInt("zakhm1", 1);
                PlayerPrefs.SetInt("zakhm2", 1);
            }
            #endregion
            // The clamp above has already raised any negative value to 0, so this holds exactly
            // when health is 0.
            if (CurHealth <= 0 && CurHealth > -20)
            {
                // Dismounts first. SvarSho's dismount branch sets the body type and constraints
                // itself, so the FreezeAll must come after it.
                if (asbCod!=null && asbCod.Savar)
                {
                    asbCod.SvarSho();
                }
                RigidP.constraints = RigidbodyConstraints2D.FreezeAll;
                // z moves to 1 on death. Revive puts it back at -1.
                transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 1);
                dead = true;
                AnimP.SetTrigger("Die");
                GetComponent<pelk>().Dead = true;
                Pelk.SetActive(true);
                GetComponent<CapsuleCollider2D>().enabled = false;
                // These coroutines are started by name, so the strings must match the method names
                // exactly.
                StartCoroutine("DieRespawn");
                StartCoroutine("BloodCome");
            }
        }
        else if (ShildIsActive)
        {
            // The shield takes the full Damage with no skill reduction. Damage beyond the
            // remaining shield health is not passed on to health.
            CurShildHealth -= Damage;
            GameObject float1 = Instantiate(DamageFloat, gameObject.transform.position, Quaternion.identity);
            float1.GetComponent<FloatingNumber>().DamageNumber = Damage;
            float1.transform.GetChild(0).GetComponent<Text>().color = Color.yellow;
            if (CurShildHealth <= 0)
            {
                ShildObjct.SetActive(false);
                ShildIsActive = false;
                Instantiate(ShildPartcle, ShildObjct.transform.position, Quaternion.identity);
                // The refill happens while the shield is off, so the next activation starts full.
                // ActivateShild runs the cooldown.
                CurShildHealth = MaxShildHealth[PlayerPrefs.GetInt("MagicShild")];
                StartCoroutine(ShildCod.ColdDownShild());
            }
        }
    }
    IEnumerator DieRespawn()
    {
        yield return new WaitForSeconds(2);
        DeathScreen.SetActive(true);
    }

    #endregion
    #region Magic Shild
    public GameObject DamageFloat;
    private GameObject DolShok;
    public bool ShildIsActive;
    private int ShildHealth;
    public GameObject ShildObjct;
    public GameObject ShildPartcle;
    public GameObject loadingscene;
    private ActivateShild ShildCod;
    public GameObject PosnIcon;
    private bool HungerActive;
    public GameObject DeathScreen;
    private SvarShodnAsb asbCod;
    /// <summary>
    /// Toggles the shield. Switching it off early does what a break does: spawns the particle,
    /// refills the shield and starts the cooldown.
    /// </summary>
    public void Shild()
    {
        if (!ShildIsActive)
        {
            ShildIsActive = true;
            ShildObjct.SetActive(true);
        }
        else
        {
            ShildIsActive = false;
            ShildObjct.SetActive(false);
            Instantiate(ShildPartcle, ShildObjct.transform.position, Quaternion.identity);
            CurShildHealth = MaxShildHealth[PlayerPrefs.GetInt("MagicShild")];
            StartCoroutine(ShildCod.ColdDownShild());

        }
    }
    #endregion
    #region Hunger and thirst
    /// <summary>
    /// Restarts itself after each wait, so a single loop keeps running. At zero it starts Hungry
    /// only if no Hungry loop is already running.
    /// </summary>
    IEnumerator WaterIE()
    {
        yield return new WaitForSeconds(WaterTime);
        if (CurWater > 0)
        {
            CurWater -= 1;
        }
        else if (CurWater == 0 && !HungerActive)
        {
            StartCoroutine("Hungry");
        }
        StartCoroutine("WaterIE");
    }
    /// <summary>
    /// The same loop as WaterIE, for food. Both check HungerActive, so one stat or both reaching
    /// zero still gives a single Hungry loop.
    /// </summary>
    IEnumerator FoodIE()
    {
        yield return new WaitForSeconds(FoodTime);
        if (CurFood > 0)
        {
            CurFood -= 1;
        }
        else if (CurFood == 0 && !HungerActive)
        {
            StartCoroutine("Hungry");
        }
        StartCoroutine("FoodIE");
    }
    /// <summary>
    /// Chooses colours by quarter thresholds. Texts and icons change only while the inventory is
    /// open, and bars change always. The health branch also hides wounds at the thresholds
    /// TakeDamage uses to show them.
    /// </summary>
    void colors()
    {
        // Float math. With MaxHealth 100, a value of 80 clears all wounds, 60 clears the second
        // and third, and 30 clears only the third.
        if (CurHealth > MaxHealth * 3 / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                HealTxt.color = Color.green;
                healimg.color = Color.green;
            }
            zakhm[0].SetActive(false);
            zakhm[1].SetActive(false);
            zakhm[2].SetActive(false);
            PlayerPrefs.SetInt("zakhm0",0);
            PlayerPrefs.SetInt("zakhm1",0);
            PlayerPrefs.SetInt("zakhm2",0);
        }
        else if (CurHealth > MaxHealth / 2)
        {
            zakhm[1].SetActive(false);
            zakhm[2].SetActive(false);
            PlayerPrefs.SetInt("zakhm1", 0);
            PlayerPrefs.SetInt("zakhm2",0);

        }
        else if (CurHealth > MaxHealth / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                HealTxt.color = Color.white;
                healimg.color = Color.white;
            }
            zakhm[2].SetActive(false);
            PlayerPrefs.SetInt("zakhm2", 0);
        }
        else if (CurHealth < MaxHealth / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                HealTxt.color = Color.red;
                healimg.color = Color.red;
            }
        }
        // Energy turns red at or below a quarter. With MaxEnrgy 90, that means 22.5 or less.
        if (Curenrgy > MaxEnrgy * 3 / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                EnergyTxt.color = Color.green;
                energyimg.color = Color.green;
            }
            ZirEnergyBar.color = Color.white;
            EnergyBar.color = Color.white;
        }else if (Curenrgy > MaxEnrgy / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                EnergyTxt.color = Color.white;
                energyimg.color = Color.white;
            }
            ZirEnergyBar.color = Color.white;
            EnergyBar.color = Color.white;
        }else if(Curenrgy <= MaxEnrgy / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                EnergyTxt.color = Color.red;
                energyimg.color = Color.red;
            }
            ZirEnergyBar.color = Color.red;
            EnergyBar.color = Color.red;
        }
        if (CurFood > MaxFood * 3 / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                FoodTxt.color = Color.green;
                foodimg.color = Color.green;
            }
            ZirFoodBar.color = Color.white;
            FoodBar.color = Color.white;
        }
        else if (CurFood > MaxFood / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                FoodTxt.color = Color.white;
                foodimg.color = Color.white;
            }
            ZirFoodBar.color = Color.white;
            FoodBar.color = Color.white;
        }
        else if (CurFood < MaxFood / 5)
        {
            if (InvetoryObj.activeSelf)
            {
                FoodTxt.color = Color.red;
                foodimg.color = Color.red;
            }
            ZirFoodBar.color = Color.red;
            FoodBar.color = Color.red;

        }
        if (CurWater > MaxWater * 3 / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                WaterTxt.color = Color.green;
                watrimg.color = Color.green;
            }
            ZirWaterBar.color = Color.white;
            waterBar.color = Color.white;
        }
        else if (CurWater > MaxWater / 4)
        {
            if (InvetoryObj.activeSelf)
            {
                WaterTxt.color = Color.white;
                watrimg.color = Color.white;
            }
            ZirWaterBar.color = Color.white;
            waterBar.color = Color.white;
        }
        else if (CurWater < MaxWater / 5)
        {
            if (InvetoryObj.activeSelf)
            {
                WaterTxt.color = Color.red;
                watrimg.color = Color.red;
            }
            ZirWaterBar.color = Color.red;
            waterBar.color = Color.red;
        }
    }
    /// <summary>
    /// Spawns blood at DiePos 0.3 seconds after the death sequence starts. DieWithoutBlood does not
    /// start it.
    /// </summary>
    IEnumerator BloodCome()
    {
        yield return new WaitForSeconds(0.3f);
        Instantiate(Blood, DiePos.position, Quaternion.identity);
    }
    #endregion
    #region saving healt and food & ...
    /// <summary>
    /// Update calls this every tick, so the saved stats lag the live ones by at most one interval.
    /// The "Curfood" key must match LoadHealthMealth.
    /// </summary>
    public void SaveHealthMealth()
    {
        PlayerPrefs.SetFloat("CurHealth", CurHealth);
        PlayerPrefs.SetFloat("CurWater", CurWater);
        PlayerPrefs.SetFloat("Curfood", CurFood);
        PlayerPrefs.SetFloat("CurEnergy", Curenrgy);
    }
    /// <summary>
    /// PlayerPrefs returns 0 for a missing key, so an empty save loads every stat as 0.
    /// </summary>
    public void LoadHealthMealth()
    {
        CurWater = PlayerPrefs.GetFloat("CurWater");
        CurFood = PlayerPrefs.GetFloat("Curfood");
        Curenrgy = PlayerPrefs.GetFloat("CurEnergy");
        CurHealth = PlayerPrefs.GetFloat("CurHealth");
    }
    #endregion
    #region Posoniii
    /// <summary>
    /// Counts poison ticks. It goes back to 0 when the poison ends.
    /// </summary>
    int TedadPoisn;
    public bool PoisnBool;
    /// <summary>
    /// Each tick takes 5 health, waits one second and restarts itself. A full run deals 11 hits, 55
    /// health over about 11 seconds.
    /// </summary>
    IEnumerator poisenTime()
    {
        if (!dead)
        {
            PoisnBool = true;
            CurHealth = CurHealth - 5;
            GameObject float1 = Instantiate(DamageFloat, transform.position, Quaternion.identity);
            float1.GetComponent<FloatingNumber>().txt.color = Color.magenta;
            float1.GetComponent<FloatingNumber>().DamageNumber = 5;
            TedadPoisn += 1;
            PosnIcon.SetActive(true);
        }

        // Health is not clamped here. Update clamps it to 0 on its next tick.
        if (CurHealth <= 0 && !dead)
        {
            DieWithoutBlood();
        }
        yield return new WaitForSeconds(1);
        // TedadPoisn is already incremented, so ticks 1 to 10 continue and the 11th stops; death
        // ends the poison.
        if (TedadPoisn <= 10 && !dead)
        {
            StartCoroutine("poisenTime");
        }else
        {
            PoisnBool = false;
            TedadPoisn = 0;
            PosnIcon.SetActive(false);
        }

    }
    /// <summary>
    /// A call made while poison is already running is ignored, so it does not extend the poison.
    /// </summary>
    public void Poisn()
    {
        if (!PoisnBool)
        {
            StartCoroutine("poisenTime");
        }
    }
    /// <summary>
    /// The same death sequence as in TakeDamage, without BloodCome. It also hides DolShok, the
    /// "Doresh" object that Start finds.
    /// </summary>
    public void DieWithoutBlood()
    {
        if (asbCod!=null && asbCod.Savar)
        {
            asbCod.SvarSho();
        }
        RigidP.constraints = RigidbodyConstraints2D.FreezeAll;
        transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 1);
        dead = true;
        AnimP.SetTrigger("Die");
        GetComponent<pelk>().Dead = true;
        Pelk.SetActive(true);
        GetComponent<CapsuleCollider2D>().enabled = false;
        DolShok.SetActive(false);
        StartCoroutine("DieRespawn");
    }
    #endregion
    /// <summary>
    /// Takes 9 health when food and water are both empty, or 5 when one of them is, and repeats
    /// every 3 seconds while either stays at zero.
    /// </summary>
    IEnumerator Hungry()
    {
        HungerActive = true;
        hitSFX.GetComponent<PlaySound>().PlaySeda();
        #region GHDARAt hunger
        if (CurFood == 0 && CurWater == 0)
        {

            CurHealth = CurHealth - 9;
            GameObject float1 = Instantiate(DamageFloat, transform.position, Quaternion.identity);
            float1.GetComponent<FloatingNumber>().DamageNumber = 9;
            float1.GetComponent<FloatingNumber>().txt.color = Color.red;
        }
        else if (CurFood == 0 || CurWater == 0)
        {
            CurHealth = CurHealth - 5;
            GameObject float1 = Instantiate(DamageFloat, transform.position, Quaternion.identity);
            float1.GetComponent<FloatingNumber>().DamageNumber = 5;
            float1.GetComponent<FloatingNumber>().txt.color = Color.red;
        }
        #endregion
        // Checks for health below 1 rather than at 0, so a value such as 0.5 already counts as
        // fatal here.
        if (CurHealth < 1)
        {
            StartCoroutine("DieWithoutBlood");
        }
        yield return new WaitForSeconds(3);
        if (CurFood == 0 || CurWater == 0)
        {
            // The loop stops at death but HungerActive stays true, so hunger does not restart
            // until Revive clears it.
            if (CurHealth >= 1)
            {
                StartCoroutine("Hungry");
            }
        }else
        {
            // Once food and water are both above zero, the flag clears so the drain loops can
            // start hunger again later.
            HungerActive = false;
        }
    }
    #region Revive
    /// <summary>
    /// Undoes the death sequence. It resets the shield, re-arms pelk, restores physics and the
    /// collider, moves z back to -1, and refills all four stats to their current maxima.
    /// </summary>
    public void Revive()
    {
        #region Magic Shild
        ShildCod.resetShild();
        #endregion
        #region back run
        GetComponent<pelk>().Dead = false;
        StartCoroutine(GetComponent<pelk>().pelkZdn());
        GetComponent<pelk>().Pelkk.SetActive(false);
        DolShok.SetActive(true);
        // Setting None and then FreezeRotation removes the FreezeAll applied on death and leaves
        // only rotation locked.
        RigidP.constraints = RigidbodyConstraints2D.None;
        RigidP.constraints = RigidbodyConstraints2D.FreezeRotation;
        GetComponent<CapsuleCollider2D>().enabled = true;
        transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -1);
        dead = false;
        // Clearing this flag lets WaterIE and FoodIE start Hungry again, because it stays true
        // after a hunger death.
        HungerActive = false;
        #endregion
        CurHealth = MaxHealth;
        CurWater = MaxWater;
        CurFood = MaxFood;
        Curenrgy = MaxEnrgy;
    }
    #endregion
    #region Anim Seters
    public GameObject InvetoryObj;
    public GameObject hitSFX;
    public GameObject khaste;
    private Animator AnimP;
    /// <summary>
    /// Seconds between the refreshes in Update.
    /// </summary>
    float interval = 1f;
    #endregion
    #region MyRegion
    void Start()
    {
        healimg = HealTxt.transform.GetComponentInParent<Image>();
        energyimg = EnergyTxt.transform.GetComponentInParent<Image>();
        foodimg= FoodTxt.transform.GetComponentInParent<Image>();
        watrimg = WaterTxt.transform.GetComponentInParent<Image>();
        ZirWaterBar = waterBar.transform.GetChild(0).GetComponent<Image>();
        ZirFoodBar = FoodBar.transform.GetChild(0).GetComponent<Image>();
        ZirEnergyBar= EnergyBar.transform.GetChild(0).GetComponent<Image>();
        #region Magic Shild
        // Sets shield health from the saved level before any damage can arrive.
        CurShildHealth = MaxShildHealth[PlayerPrefs.GetInt("MagicShild")];
        ShildCod = FindObjectOfType<ActivateShild>();
        #endregion
        DolShok = GameObject.Find("Doresh");
        asbCod = FindObjectOfType<SvarShodnAsb>();
        AnimP = GetComponent<Animator>();
        RigidP = GetComponent<Rigidbody2D>();
        AddBazo = PlayerPrefs.GetInt("BazoBand");
        // The maxima are computed first because the current values below are set from them.
        CheckHealthMealth();
        // The drain loops start before the stats are filled. Their first tick waits a full
        // WaterTime or FoodTime, so the values below are in place by then.
        StartCoroutine("WaterIE");
        StartCoroutine("FoodIE");
        CurWater = MaxWater;
        CurFood = MaxFood;
        Curenrgy = MaxEnrgy;
        CurHealth = MaxHealth;
        // A positive saved health loads all four saved stats over the full values just set.
        if (PlayerPrefs.GetFloat("CurHealth") > 0)
        {
            LoadHealthMealth();
            
        }
        else if ( PlayerPrefs.GetFloat("CurHealth") <= 0 && PlayerPrefs.GetInt("ZendeSho") == 0 && PlayerPrefs.GetInt("Day") > 1)
        {
            LoadHealthMealth();
            #region kharab kodan check
            if (asbCod != null && asbCod.Savar)
            {
                asbCod.SvarSho();
            }
            RigidP.constraints = RigidbodyConstraints2D.FreezeAll;
            transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 1);
            dead = true;
            AnimP.SetTrigger("Die");
            GetComponent<pelk>().Dead = true;
            Pelk.SetActive(true);
            GetComponent<CapsuleCollider2D>().enabled = false;
            StartCoroutine("DieRespawn");
            StartCoroutine("BloodCome");
            #endregion
        }
        else if(PlayerPrefs.GetInt("ZendeSho") == 1)
        {
            
            PlayerPrefs.SetFloat("CurHealth", CurHealth);
            PlayerPrefs.SetInt("ZendeSho",0);
        }
        #region zakhm and wounds
        // Shows the wounds again from the flags that TakeDamage sets to 1 and colors resets to 0.
        if(PlayerPrefs.GetInt("zakhm0")==1)
        {
            zakhm[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("zakhm1") == 1)
        {
            zakhm[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("zakhm2") == 1)
        {
            zakhm[2].SetActive(true);
        }
        #endregion
    }


    /// <summary>
    /// Does its work once per interval rather than every frame. nextTime grows by interval instead
    /// of being reset from Time.time, so after a stall it catches up one tick per frame.
    /// </summary>
    void Update()
    {
        if (Time.time >= nextTime)
        {
            waterBar.fillAmount = CurWater / MaxWater;
            FoodBar.fillAmount = CurFood / MaxFood;
            EnergyBar.fillAmount = Curenrgy / MaxEnrgy;
            // These fills use the values from before this tick's clamp, so the clamp below shows
            // up on the next tick.
            HealBar.fillAmount = CurHealth / MaxHealth;
            //food /water text
            FoodTxt.text = CurFood + "/" + MaxFood;
            WaterTxt.text = CurWater + "/" + MaxWater;
            HealTxt.text = CurHealth + "/" + MaxHealth;
            EnergyTxt.text = Curenrgy + "/" + MaxEnrgy;
            // health change ----
            if (CurHealth< 0)
            {
                CurHealth = 0;
            }else if(CurHealth > MaxHealth) { CurHealth = MaxHealth; }
            #region eyeee
            // EYE 
            if (Curenrgy < 10)
            {
                khaste.SetActive(true);
            }
            else { khaste.SetActive(false); }
            #endregion
            #region colors
            colors();
            #endregion
            #region SavingData
            SaveHealthMealth();
            #endregion
            #region check for check
            // Recomputes the maxima every tick, so changes to level or equipment in PlayerPrefs
            // take effect within one interval.
            CheckHealthMealth();
            #endregion
            nextTime += interval;
        }
    }
    /// <summary>
    /// Example: at level 3 with a lebas entry of 20 and an EnBazo entry of 10, water and food come
    /// to 86, health to 100+15+20 = 135, and energy to 90+6+10 = 106.
    /// </summary>
    public void CheckHealthMealth()
    {
        MaxWater = 80 + PlayerPrefs.GetInt("level") * 2;
        MaxFood = 80 + PlayerPrefs.GetInt("level") * 2;
        MaxHealth = 100 + PlayerPrefs.GetInt("level") * 5 + LebasHealth[PlayerPrefs.GetInt("lebas")];
        MaxEnrgy = 90 + PlayerPrefs.GetInt("level") * 2 + EnBazo[AddBazo];
    }
    #endregion
}
