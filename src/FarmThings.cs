/*
 * Runs one farm plot and saves its state in PlayerPrefs under keys that end with the GameObject's
 * name. Start rebuilds the plot from those keys. If the crop was watered and the stored day has
 * moved on, Start advances it one growth stage, then applies rain or sprinkler watering. Clicks
 * move the plot through its Vaziat strings: a "khali" plot is tilled, a tilled plot takes the
 * selected seed through Kashtan, a seeded plot is watered, and a "reside" plot is harvested.
 * BotHarvest runs the same harvest without a click. HarvestOne empties the plot, while
 * MultiHarvest sends it back to a regrowth stage and empties it after the second pick.
 */
using UnityEngine;

/// <summary>
/// The plot's state lives in two places that must agree. The fields Vaziat, Bazride and ChiKashte
/// hold it for this session. The keys "Bazride", "Roshd", "Abide", "Day" and "Chide" plus the
/// object's name, and the bare name key, hold it for later loads. Every key is built from
/// gameObject.name, so two plots with the same name read and write the same save data.
/// </summary>
public class FarmThings : MonoBehaviour
{
    public Color WatredColor;
    /// <summary>
    /// Effect prefabs spawned at the plot: ShokhmPartcle on tilling, WaterPArtcle at Waterpos on
    /// click or sprinkler watering, SeedPartcle on planting, and HarvstPrtcle on every harvest.
    /// </summary>
    public GameObject ShokhmPartcle , WaterPArtcle, SeedPartcle, HarvstPrtcle;
    public Transform Waterpos;

    /// <summary>
    /// Selected seed, shared by every plot because it is static. OnMouseDown compares it with
    /// strings such as "BazrChoghondar". Each plot's Start resets it to "khali", so no planting
    /// branch matches until it is assigned again.
    /// </summary>
    public static string BazrName;

    public SpriteRenderer PlantSprite;
    /// <summary>
    /// Growth-stage sprites for each crop, indexed by the saved Roshd value. Index 0 is shown right
    /// after planting, and the last index marks the crop as ripe. Start indexes these arrays with
    /// the saved stage directly, so every saved stage must lie inside the matching array.
    /// </summary>
    public Sprite[] Choqondar;
    public Sprite[] Havij;
    public Sprite[] Goje;
    public Sprite[] Kahooa;
    public Sprite[] SibZamini;
    public Sprite[] Siir;
    public Sprite[] Khiiar;
    public Sprite[] Gandom;
    public Sprite[] Felfel;

    /// <summary>
    /// Produce prefabs spawned by HarvestOne or MultiHarvest, picked by the crop name in ChiKashte.
    /// </summary>
    public GameObject beet, carrot, tomato, Kahoo, potato, Sir, khiar, Wheat, HotPaper;

    /// <summary>
    /// Plot state string: "khali" needs tilling, "shokhmZade" is tilled (and waiting for water if
    /// seeded), "AbDade" is watered, and "reside" is ripe. Start sets "shokhmZade" only when the
    /// Bazride key is 1, so an unseeded plot comes back with this initial value on the next load
    /// even if it was tilled.
    /// </summary>
    public string Vaziat = "khali";
    /// <summary>
    /// True once a seed is planted; it mirrors the Bazride key. In OnMouseDown, true lets a tilled
    /// plot be watered and false lets it be planted.
    /// </summary>
    bool Bazride;
    /// <summary>
    /// Crop name saved under the bare object-name key. Start and both harvest paths branch on it,
    /// and "hichi" marks a plot that has been emptied.
    /// </summary>
    string ChiKashte;
    /// <summary>
    /// Game day read once from the "Day" key. Kashtan and MultiHarvest write it into the plot's own
    /// Day key, and Start compares the two to decide whether a day has passed.
    /// </summary>
    int  CurDay;

    public OpenFarm OpnFarmCod;

    /// <summary>
    /// Found at Start; its Curenrgy value pays one point each for tilling and watering.
    /// </summary>
    PlayerHealthStafs Staf;

    /// <summary>
    /// Name of a PlayerPrefs key. When that key holds 1, Start waters a seeded, unwatered plot on
    /// load.
    /// </summary>
    public string SpinklerName;

    /// <summary>
    /// Holds the seed counts that gate each planting branch and are passed to Kashtan.
    /// </summary>
    public CheckSeeds ChkSeed;
    // Start is called before the first frame update
    void Start()
    {
        // Because the field is static, any plot's Start clears the seed choice for every plot.
        BazrName = "khali";
        Staf = GameObject.FindObjectOfType<PlayerHealthStafs>();
        CurDay = PlayerPrefs.GetInt("Day");
        // `name` is the GameObject's name, so this reads the same key that Kashtan and the harvest
        // methods write.
        ChiKashte = PlayerPrefs.GetString(name);


        // A seeded plot loads as tilled; the crop block below may then move it to "AbDade" or
        // "reside".
        if (PlayerPrefs.GetInt("Bazride" + gameObject.name) == 1)
        {
            Bazride = true;
            Vaziat = "shokhmZade";
        }
        // Each crop block below runs the same steps against its own sprite array. Growth needs the
        // Abide key at 1 and a stored day earlier than CurDay, and it adds exactly one stage
        // however many days have passed. Example: stored day 5, CurDay 7, stage 2, five sprites,
        // watered. The stage becomes 3, the stored day becomes 7, and Abide becomes 0, so the plot
        // needs water again.
        if (ChiKashte == "Choghondar")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            // Show the saved stage before any growth; a missing Roshd key reads as 0, which is the
            // first sprite.
            PlantSprite.sprite = Choqondar[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                // The plot was watered earlier on this same day, so it keeps the watered look.
                // This test runs before the growth step, which sets the stored day to CurDay, so a
                // plot that grows on this load is not also marked watered.
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                // Grow only while below the last index, so the stage never runs past the end of
                // the array.
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Choqondar.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Choqondar[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                // At the last stage the day still passes, so the watering is used up without any
                // growth. Right after a growth step this test is false, because the stored day now
                // equals CurDay.
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Choqondar.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            // Bring the stored day up to date even when the plot was dry, so unwatered days never
            // count toward the next growth step.
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay); 
            }
            // Reaching the last index makes the plot harvestable, and this overrides an "AbDade"
            // set above.
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Choqondar.Length - 1)
            {
                Vaziat = "reside";
            }
        }

        // Same steps as the Choghondar block, using the Havij sprites.
        if (ChiKashte == "Havij")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = Havij[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Havij.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Havij[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Havij.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay); 
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Havij.Length - 1)
            {
                Vaziat = "reside";
            }
        }

        // Same steps with the Goje sprites; Goje later regrows through MultiHarvest.
        if (ChiKashte == "Goje")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = Goje[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Goje.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Goje[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Goje.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay); 
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Goje.Length - 1)
            {
                Vaziat = "reside";
            }
        }

        // The saved name is "Kahoo", but the sprite array here is Kahooa.
        if (ChiKashte == "Kahoo")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = Kahooa[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Kahooa.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Kahooa[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Kahooa.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Kahooa.Length - 1)
            {
                Vaziat = "reside";
            }
        }

        // Same steps with the SibZamini sprites.
        if (ChiKashte == "SibZamini")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = SibZamini[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < SibZamini.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = SibZamini[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= SibZamini.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay); 
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == SibZamini.Length - 1)
            {
                Vaziat = "reside";
            }
        }

        // The saved name here is the lowercase "sir" that Kashtan stores for this crop, and the
        // sprites come from Siir.
        if (ChiKashte == "sir")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = Siir[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Siir.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Siir[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Siir.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Siir.Length - 1)
            {
                Vaziat = "reside";
            }
        }

        // The saved name is "Khiar", and the sprites come from Khiiar.
        if (ChiKashte == "Khiar")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = Khiiar[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Khiiar.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Khiiar[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Khiiar.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay); 
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Khiiar.Length - 1)
            {
                Vaziat = "reside";
            }
        }
        
 // Same steps with the Gandom sprites.
 if (ChiKashte == "Gandom")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = Gandom[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Gandom.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Gandom[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Gandom.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay); 
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Gandom.Length - 1)
            {
                Vaziat = "reside";
            }
        }

        // Same steps with the Felfel sprites; Felfel also regrows through MultiHarvest.
        if (ChiKashte == "Felfel")
        {
            GetComponent<Animator>().SetTrigger("shokhm");
            PlantSprite.sprite = Felfel[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
            if (PlayerPrefs.GetInt("Abide" + gameObject.name) == 1)
            {
                if (PlayerPrefs.GetInt("Day" + gameObject.name) == CurDay)
                {
                    GetComponent<Animator>().SetTrigger("abBde");
                    Vaziat = "AbDade";

                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) < Felfel.Length - 1)
                {
                    PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
                    PlayerPrefs.SetInt("Roshd" + gameObject.name, PlayerPrefs.GetInt("Roshd" + gameObject.name) + 1);
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                    Vaziat = "shokhmZade";
                    PlantSprite.sprite = Felfel[PlayerPrefs.GetInt("Roshd" + gameObject.name)];
                }
                if (PlayerPrefs.GetInt("Day" + gameObject.name) + 1 <= CurDay && PlayerPrefs.GetInt("Roshd" + gameObject.name) >= Felfel.Length - 1)
                {
                    PlayerPrefs.SetInt("Abide" + gameObject.name, 0);
                }
            }
            if (PlayerPrefs.GetInt("Day" + gameObject.name) < CurDay)
            {
                PlayerPrefs.SetInt("Day" + gameObject.name, CurDay); 
            }
            if (PlayerPrefs.GetInt("Roshd" + gameObject.name) == Felfel.Length - 1)
            {
                Vaziat = "reside";
            }
        }







        /////////////////////Rain effect/////////////////////////
        if (PlayerPrefs.GetInt("RainChance") == 4 && PlayerPrefs.GetInt("Bazride" + gameObject.name) == 1)
        {
            // This runs after the growth step, so a crop that just grew and had Abide cleared
            // starts the new day watered when the RainChance key equals 4. Only "shokhmZade" moves
            // to "AbDade", so a ripe plot stays harvestable.
            GetComponent<Animator>().SetTrigger("abBde");
            PlayerPrefs.SetInt("Abide" + gameObject.name, 1);
            if (Vaziat == "shokhmZade")
            {
                Vaziat = "AbDade";
            }

        }
        else
        {
            // Without that RainChance value, a sprinkler key of 1 waters only seeded plots whose
            // Abide key is still 0. A plot already watered for its current day gets no second
            // particle.
            if (PlayerPrefs.GetInt(SpinklerName) == 1 && PlayerPrefs.GetInt("Bazride" + gameObject.name) == 1 && PlayerPrefs.GetInt("Abide" + gameObject.name) == 0)
            {
                GetComponent<Animator>().SetTrigger("abBde");
                PlayerPrefs.SetInt("Abide" + gameObject.name, 1);
                Instantiate(WaterPArtcle, Waterpos.position, WaterPArtcle.transform.rotation);
                if (Vaziat == "shokhmZade")
                {
                    Vaziat = "AbDade";
                }
            }
        }


    }

    /// <summary>
    /// Unity calls this when the plot's collider is clicked. The branches are tested in order and
    /// at most one runs: tilling, watering, planting one of the nine crops, or harvesting. Tilling
    /// and watering each cost one Curenrgy and do nothing at zero, while planting and harvesting
    /// cost none.
    /// </summary>
    public void OnMouseDown()
    {
        ////////////////if khali//////////////////
        if (Vaziat == "khali" && Staf.Curenrgy>0)
        {
            Staf.Curenrgy--;
            GetComponent<Animator>().SetTrigger("shokhm");
            // ShokhmPartcle spawns at the plot's own position, not at Waterpos.
            Instantiate(ShokhmPartcle, transform.position, Quaternion.identity);
            // Tilling is not saved, so on the next load only a planted seed, through the Bazride
            // key, restores the tilled state.
            Vaziat = "shokhmZade";
            ///////////Rain Effect//////////
            if (PlayerPrefs.GetInt("RainChance") == 4)
            {
                // With the RainChance key at 4 the plot is saved as watered, but Vaziat stays
                // "shokhmZade", so the planting branches still accept a seed.
                GetComponent<Animator>().SetTrigger("abBde");
                PlayerPrefs.SetInt("Abide" + gameObject.name, 1);
            }
        }//if (Vaziat == "khali")

            ////////////if Bazr have seed//////////////
            
            else if (Vaziat == "shokhmZade" && Bazride && Staf.Curenrgy>0)
            {
                // This branch needs a planted seed. An unseeded tilled plot falls through to the
                // planting branches, which require Bazride to be false, so the two never overlap.
                // Setting Abide lets a later day's load grow the crop.
                Staf.Curenrgy--;
                GetComponent<Animator>().SetTrigger("abBde");
                Vaziat = "AbDade";
                PlayerPrefs.SetInt("Abide" + gameObject.name, 1);
                Instantiate(WaterPArtcle, Waterpos.position, WaterPArtcle.transform.rotation);
                
        }
        /////////Choghondar//////
        else if (BazrName == "BazrChoghondar" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.BeetSeed>=1)
        {
            // Each planting branch needs the matching BazrName, an unseeded tilled plot, and at
            // least one seed. The count and the key it is saved under go to Kashtan.
            Kashtan(Choqondar, "Choghondar","BazreBeet", ChkSeed.BeetSeed);
            
        }
        /////////havij//////
        else if (BazrName == "BazrHavij" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.HavijSeed >= 1)
        {
            Kashtan(Havij, "Havij", "BazreHavij", ChkSeed.HavijSeed);
        }
        /////////goje//////
        else if (BazrName == "BazrGoje" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.GojeSeed >= 1)
        {
            Kashtan(Goje, "Goje", "BazreGoje", ChkSeed.GojeSeed);
        }
        /////////Kahooa//////
        else if (BazrName == "BazrKahoo" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.kahooSeed >= 1)
        {
            // The stored crop name "Kahoo" must match the Kahoo block in Start and the Kahoo
            // harvest test.
            Kashtan(Kahooa , "Kahoo" , "BazreKahoo" , ChkSeed.kahooSeed);
         }
        /////////sibZamini//////
        else if (BazrName == "BazrSibZamini" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.SibZaminiSeed >= 1)
        {
            Kashtan(SibZamini, "SibZamini", "BazreSibZamini", ChkSeed.SibZaminiSeed);
        }
        /////////sir//////
        else if (BazrName == "BazrSir" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.SirSeed >= 1)
        {
            // Passing lowercase "sir" keeps the saved name in step with the "sir" tests in Start
            // and the harvest code.
            Kashtan(Siir , "sir" , "BazreSir" , ChkSeed.SirSeed);
        }
        /////////khiar//////
        else if (BazrName == "BazrKhiar" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.khiarSeed >= 1)
        {
            Kashtan(Khiiar , "Khiar" , "BazreKhiar" , ChkSeed.khiarSeed);
         }
        /////////Gandom//////
        else if (BazrName == "BazrGandom" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.GandomSeed >= 1)
        {
            // This seed count is saved under "BazreWheat", while the crop is stored as "Gandom".
            Kashtan(Gandom, "Gandom", "BazreWheat", ChkSeed.GandomSeed);
        }
        /////////Felfel//////
        else if (BazrName == "BazrFelfel" && !Bazride && Vaziat == "shokhmZade" && ChkSeed.FelfelSeed >= 1)
        {
            Kashtan(Felfel, "Felfel", "BazreFelfel", ChkSeed.FelfelSeed);
        }
        
        
        else if (Vaziat == "reside"){
            // A harvest adds 10 to the xp key before the crop-specific call. The ChiKashte tests
            // are separate ifs, but a single name matches only one of them.
            PlayerPrefs.SetInt("xp" , PlayerPrefs.GetInt("xp") +10);;
            if (ChiKashte == "Choghondar"){
                HarvestOne(beet,"beet achiv");
            }
            
            if (ChiKashte == "Havij") {
                HarvestOne(carrot, "havij achiv");
            }
            if (ChiKashte == "Goje"){
                // Goje, Khiar and Felfel regrow through MultiHarvest from stages 4, 5 and 4. The
                // other crops are emptied by HarvestOne.
                MultiHarvest(tomato,Goje,"goje achiv",4);
            }
            
            if (ChiKashte == "SibZamini"){
                HarvestOne(potato,"SibZamini achiv");
             }
            if (ChiKashte == "Kahoo")
            {
                HarvestOne(Kahoo,"kahoo achiv");
            }
            if (ChiKashte == "sir"){
                HarvestOne(Sir,"sir achiv");
                
            }
            if (ChiKashte == "Khiar")
            {
                MultiHarvest(khiar, Khiiar, "khiar achiv", 5);
             }
            if (ChiKashte == "Gandom") {
                HarvestOne(Wheat, "Gandom achiv");
            }
            if (ChiKashte == "Felfel")
            {
                MultiHarvest(HotPaper, Felfel, "Felfel achiv", 4); 
            }
        }
    } //if mouse hit

    /// <summary>
    /// Plants a crop. It shows stage 0, sets Bazride and ChiKashte, and saves the crop name, stage
    /// 0, Bazride 1 and the current day, so Start on a later day can resume growth. The seed
    /// argument is a copy of the caller's count, and that value minus one is written under
    /// seedName; for example, a BeetSeed of 3 stores 2 under "BazreBeet". With the RainChance key
    /// at 4, only Vaziat becomes "AbDade" and the Abide key keeps its value.
    /// </summary>
    public void Kashtan(Sprite[] SpriteArr , string esm , string seedName ,int seed)
    {
        PlantSprite.sprite = SpriteArr[0] ;
        Bazride = true;
        ChiKashte = esm;
        PlayerPrefs.SetString(gameObject.name, ChiKashte);
        PlayerPrefs.SetInt("Roshd"+gameObject.name, 0);
        PlayerPrefs.SetInt("Bazride" + gameObject.name, 1);
        // Stamping the planting day means growth needs a later day, as well as a watered Abide
        // key.
        PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
        Instantiate(SeedPartcle, transform.position, Quaternion.identity);
        seed--;
        PlayerPrefs.SetInt(seedName , seed);
        if (PlayerPrefs.GetInt("RainChance") == 4) {
            Vaziat = "AbDade"; }
     }

    /// <summary>
    /// Harvests without a click and without an energy check. It gives the same xp gain and runs the
    /// same crop dispatch as the "reside" branch of OnMouseDown, and does nothing unless the plot
    /// is ripe.
    /// </summary>
    public void BotHarvest()//////////////////////////////////////////////////important
    {
        if (Vaziat == "reside")
        {
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 10);
            if (ChiKashte == "Choghondar")
            {
                HarvestOne(beet, "beet achiv");
            }

            if (ChiKashte == "Havij")
            {
                HarvestOne(carrot, "havij achiv");
            }
            if (ChiKashte == "Goje")
            {
                MultiHarvest(tomato, Goje, "goje achiv", 4);
            }

            if (ChiKashte == "SibZamini")
            {
                HarvestOne(potato, "SibZamini achiv");
            }
            if (ChiKashte == "Kahoo")
            {
                HarvestOne(Kahoo, "kahoo achiv");
            }
            if (ChiKashte == "sir")
            {
                HarvestOne(Sir, "sir achiv");

            }
            if (ChiKashte == "Khiar")
            {
                MultiHarvest(khiar, Khiiar, "khiar achiv", 5);
            }
            if (ChiKashte == "Gandom")
            {
                HarvestOne(Wheat, "Gandom achiv");
            }
            if (ChiKashte == "Felfel")
            {
                MultiHarvest(HotPaper, Felfel, "Felfel achiv", 4);
            }
        }
    }

    /// <summary>
    /// Ends the crop: spawns the effect and the produce, clears the sprite, sets ChiKashte to
    /// "hichi" and Bazride to false, and saves both. The plot stays tilled for this session, but
    /// after a reload Start leaves Vaziat at its initial value because the Bazride key is now 0.
    /// The Roshd key is left alone until Kashtan resets it to 0 at the next planting. The counter
    /// under achivName grows by one per harvest.
    /// </summary>
    void HarvestOne(GameObject vegiObj,string achivName) {
        Instantiate(HarvstPrtcle, transform.position, Quaternion.identity);
        Instantiate(vegiObj, transform.position, Quaternion.identity);
        PlantSprite.sprite = null;
        ChiKashte = "hichi";
        Bazride = false;
        Vaziat = "shokhmZade";
        PlayerPrefs.SetInt("Bazride" + gameObject.name, 0);
        PlayerPrefs.SetString(gameObject.name, ChiKashte);
        PlayerPrefs.SetInt( achivName, PlayerPrefs.GetInt(achivName) + 1);
    }

    /// <summary>
    /// A regrowing harvest. The stage drops back to regrowStage, so vegiSpr must have an index
    /// regrowStage that is below its last index, or the crop would be ripe again at once. For
    /// example, with regrowStage 4 and 6 sprites, the crop must grow again from stage 4 to stage 5.
    /// </summary>
    void MultiHarvest(GameObject vegiObj, Sprite[] vegiSpr,string achivName ,int regrowStage) {
        Instantiate(HarvstPrtcle, transform.position, Quaternion.identity);
        Instantiate(vegiObj, transform.position, Quaternion.identity);
        // The shown sprite matches the stage saved two lines below, so the look and the saved
        // stage agree without a reload.
        PlantSprite.sprite = vegiSpr[regrowStage];
        // Writing the current day and the regrowth stage restarts growth. Vaziat returns to
        // "shokhmZade" with Bazride still true, so the next click waters the regrowing crop.
        PlayerPrefs.SetInt("Day" + gameObject.name, CurDay);
        PlayerPrefs.SetInt("Roshd" + gameObject.name, regrowStage);
        // Chide counts the picks of this planting. The first pick takes it from 0 to 1 and the
        // crop regrows. The second takes it to 2, and the block below then empties the plot and
        // resets Chide to 0, so each planting yields two picks.
        PlayerPrefs.SetInt("Chide" + gameObject.name, PlayerPrefs.GetInt("Chide" + gameObject.name) + 1);
        Vaziat = "shokhmZade";
        PlayerPrefs.SetInt(achivName, PlayerPrefs.GetInt(achivName) + 1);
        if (PlayerPrefs.GetInt("Chide" + gameObject.name) >= 2)
        {
            // This repeats the HarvestOne reset, after the produce has already been spawned. The
            // Roshd key keeps regrowStage until Kashtan sets it to 0.
            PlantSprite.sprite = null;
            ChiKashte = "hichi";
            Bazride = false;
            Vaziat = "shokhmZade";
            PlayerPrefs.SetInt("Bazride" + gameObject.name, 0);
            PlayerPrefs.SetString(gameObject.name, ChiKashte);
            PlayerPrefs.SetInt("Chide" + gameObject.name, 0);
        }
    }
}
