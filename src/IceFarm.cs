/*
 * Runs farm plots whose state is saved in PlayerPrefs under each plot object's name. "Shokhm"
 * marks a tilled empty plot and a fruit name marks a planted one; " Day" holds the planting day
 * and " Have" the harvests left. Start rebuilds every plot's sprite from the saved day. FarmClick
 * tills an inactive plot, harvests a ripe one, or plants the selected seed on an empty one. Seed
 * stock lives under fruit name plus "Seed", and SelectSeed must run before any planting.
 */
using UnityEngine;
using UnityEngine.UI;
public class IceFarm : MonoBehaviour
{
    public GameObject[] Grounds;
    public Transform[] BTNs;
    public GameObject hoeParticle;
    public GameObject seedParticle;
    public GameObject backShineBtn;

    string SelectedSeed;
    /// <summary>
    /// True while the selected seed has at least one in stock.
    /// </summary>
    bool BazrReady;

    public SpriteRenderer[] FruitRenderers;
    public Sprite[] RedDragon;
    public Sprite[] CoreShow;
    public Sprite[] GreenFork;
    public Sprite[] DarkShine;

    /// <summary>
    /// Index order matches the sprite arrays, the Fruits prefabs and the BazrText labels: 0
    /// RedDragon, 1 CoreShow, 2 GreenFork, 3 DarkShine.
    /// </summary>
    public string[] FruitNames;
    int Day;

    public GameObject[] Fruits;
    /// <summary>
    /// Ripe flags are not saved; CheckPlant rebuilds them on start.
    /// </summary>
    public bool[] Reside;

    public Text[] BazrText;

    void Start()
    {
        CheckDay();
        CheckSeed();
    }


    void CheckPlant(int PlantNum, Sprite[] Plants)
    {
        // The growth stage is the number of days since planting, capped at the last sprite, which
        // means ripe.
        int SavedHarvt = PlayerPrefs.GetInt(Grounds[PlantNum].name + " Day");
        int CheckToday = Day - SavedHarvt;
        Grounds[PlantNum].SetActive(true);

        // Example: 4 sprites planted on day 10. On day 12 sprite 2 shows; on day 15 the stage 5 is
        // capped to 3 and the plot is ripe.
        if (CheckToday >= Plants.Length)
        {
            CheckToday = Plants.Length - 1;
        }

        if (CheckToday == Plants.Length - 1)
        {
            Reside[PlantNum] = true;
        }

        FruitRenderers[PlantNum].sprite = Plants[CheckToday];
    }
    public void CheckDay()
    {
        Day = PlayerPrefs.GetInt("Day");
        for (int i = 0; i < Grounds.Length; i++)
        {
            // Any other saved value, including none, leaves the plot untouched here.
            string plantSavedName = PlayerPrefs.GetString(Grounds[i].name);
            if (plantSavedName == "Shokhm")
            {
                Grounds[i].SetActive(true);
            }
            else if (plantSavedName == FruitNames[0])
            {
                CheckPlant(i, RedDragon);
            }
            else if (plantSavedName == FruitNames[1])
            {
                CheckPlant(i, CoreShow);
            }
            else if (plantSavedName == FruitNames[2])
            {
                CheckPlant(i, GreenFork);
            }
            else if (plantSavedName == FruitNames[3])
            {
                CheckPlant(i, DarkShine);
            }
        }
    }

    public void FarmClick(int Num)
    {
        // An inactive plot is unworked, so the first click only tills it.
        if (!Grounds[Num].activeSelf)
        {
            Grounds[Num].SetActive(true);
            Instantiate(hoeParticle, Grounds[Num].transform.position, Quaternion.identity);

            PlayerPrefs.SetString(Grounds[Num].name, "Shokhm");
        }
        else
        {
            if (Reside[Num])
            {
                string FruitTosave = PlayerPrefs.GetString(Grounds[Num].name);

                if (FruitTosave == FruitNames[0])
                {
                    Harvest(Num, RedDragon, 0, 4, 1);
                }
                else if (FruitTosave == FruitNames[1])
                {
                    Harvest(Num, CoreShow, 1, 4, 1);
                }
                else if (FruitTosave == FruitNames[2])
                {
                    Harvest(Num, GreenFork, 2, 10,1);
                }
                else if (FruitTosave == FruitNames[3])
                {
                    // Arguments are sprites, fruit index, days rolled back after a harvest (unused:
                    // regrowth starts from the sprite shown), and the achievement points added.
                    Harvest(Num, DarkShine, 3, 6,2);
                }
            }
            else
            {
                if (BazrReady)
                {
                    // Only a tilled plot without a plant sprite can be sown.
                    if (FruitRenderers[Num].sprite == null)
                    {
                        if (SelectedSeed == FruitNames[0])
                        {
                            // The last argument is how many harvests the plant gives: 2, 2, 1 and
                            // 3 by fruit.
                            Plant(RedDragon, Num,2);
                        }
                        else if (SelectedSeed == FruitNames[1])
                        {
                            Plant(CoreShow, Num,2);
                        }
                        else if (SelectedSeed == FruitNames[2])
                        {
                            Plant(GreenFork, Num,1);
                        }
                        else if (SelectedSeed == FruitNames[3])
                        {
                            Plant(DarkShine, Num,3);
                        }
                    }
                }
            }
        }
    }

    void Plant(Sprite[] Plant, int Num,int FruitHave)
    {
        Instantiate(seedParticle, Grounds[Num].transform.position, Quaternion.identity);
        FruitRenderers[Num].sprite = Plant[0];

        // Saving the seed name, day and harvest count lets CheckDay rebuild the plot on the next
        // start.
        PlayerPrefs.SetString(Grounds[Num].name, SelectedSeed);
        PlayerPrefs.SetInt(Grounds[Num].name + " Day", Day);
        PlayerPrefs.SetInt(Grounds[Num].name + " Have", FruitHave);

        int OldSeedNum = PlayerPrefs.GetInt(SelectedSeed + "Seed");
        PlayerPrefs.SetInt(SelectedSeed + "Seed", OldSeedNum - 1);
        // Example: with 1 seed left, stock drops to 0 and further planting stops until SelectSeed
        // finds stock again.
        BazrReady = OldSeedNum - 1 >= 1;
        CheckSeed();
    }
    /// <summary>
    /// With more harvests left, the plot drops to the third-from-last sprite and its planting day
    /// moves back to that stage, so a reload shows it too. With 4 sprites, it must regrow from
    /// stage 1 back to 3.
    /// </summary>
    void Harvest(int PlantNum, Sprite[] Plants,int FruitNum,int DayKasr,int achivNum)
    {
        // A missing " Have" key reads as 0, which is handled like the last harvest.
        int FruitNumber = PlayerPrefs.GetInt(Grounds[PlantNum].name + " Have");
        
        if(FruitNumber <= 1)
        {
            // Saved as tilled, so CheckDay leaves the plot tilled but unplanted.
            PlayerPrefs.SetString(Grounds[PlantNum].name, "Shokhm");
            FruitRenderers[PlantNum].sprite = null;
        }
        else
        {
            int AfterHarvestNum = Plants.Length - 3;
            FruitRenderers[PlantNum].sprite = Plants[AfterHarvestNum];
            PlayerPrefs.SetInt(Grounds[PlantNum].name + " Day", Day- AfterHarvestNum);
            PlayerPrefs.SetInt(Grounds[PlantNum].name + " Have", FruitNumber -1);
        }
        // The plot is not ripe again until CheckPlant sees it reach the last sprite on a later
        // start.
        Reside[PlantNum] = false;
        Instantiate(Fruits[FruitNum], FruitRenderers[PlantNum].transform.position, Quaternion.identity);
        // Achievement points add up under each fruit name plus " Achiv".
        PlayerPrefs.SetInt(FruitNames[FruitNum] + " Achiv", PlayerPrefs.GetInt(FruitNames[FruitNum] + " Achiv")+achivNum);
    }

    public void SelectSeed(int SeedNum)
    {
        backShineBtn.SetActive(true);
        // Moves the highlight onto the chosen seed's button.
        backShineBtn.transform.position = BTNs[SeedNum].position;
        SelectedSeed = FruitNames[SeedNum];
        int SeedNumb = PlayerPrefs.GetInt(SelectedSeed + "Seed");
        // Planting needs at least one seed; Plant checks it again after each seed it takes.
        BazrReady = SeedNumb >= 1;
    }

    void CheckSeed()
    {
        for(int i = 0; i < BazrText.Length; i++)
         {
            // Labels are indexed like FruitNames, so BazrText must not be longer than FruitNames.
            int NumOfSeed = PlayerPrefs.GetInt(FruitNames[i] + "Seed");
            BazrText[i].text = "x" + NumOfSeed;
         }
    }
}
