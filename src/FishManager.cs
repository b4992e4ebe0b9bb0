/*
 * Simulates a fish pool whose eggs, babies and adults persist in PlayerPrefs as JSON. Start works
 * out how many days passed since the last run, loads the lists, hatches pending new eggs up to a
 * capacity, ages each stage and breeds adults, then saves and optionally spawns scene objects.
 * Species are indexes shared by EggPrefab, BabyPrefab and AdultPrefab. CatchFish later removes
 * adults and calls SaveData and ShowAllTxt. LoadData must run before Startfish, because Startfish
 * checks capacity against the AllFishes count that LoadData sets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wraps a list in an object because JsonUtility serializes objects, not top-level lists.
/// </summary>
[System.Serializable]
public class SerializableList<T>
{
    public List<T> items;

    public SerializableList(List<T> items)
    {
        this.items = items;
    }
}
public class FishManager : MonoBehaviour
{
    [System.Serializable]
    public class Egginfo
    {
        /// <summary>
        /// Species index into EggPrefab; kept as the species of the baby and adult it becomes.
        /// </summary>
        public int EggId;
        /// <summary>
        /// Days since the egg was laid; the egg hatches once this exceeds 3.
        /// </summary>
        public int Days;

        public Egginfo(int id, int days)
        {
            EggId = id;
            Days = days;
        }
    }
    [System.Serializable]
    public class FishInfo
    {
        public int FishId;
        public int Days;

        public FishInfo(int id, int days)
        {
            FishId = id;
            Days = days;
        }
    }

    public List<Egginfo> Eggs = new List<Egginfo>();
    public List<FishInfo> Fishes = new List<FishInfo>();
    public List<int> AdultFishes = new List<int>();

    /// <summary>
    /// Eggs still waiting to be added because the pool was full; the remainder is written back to
    /// "NewFishEggs".
    /// </summary>
    int newEggs;

    public GameObject[] EggPrefab;
    public GameObject[] BabyPrefab;
    public GameObject[] AdultPrefab;
    public bool spawn;

    public Text allNumTxt;
    int Limit;

    int AllFishes;

    int Day;
    int ekhtlafDay;

    void Start()
    {
        // Capacity is 30 per pool level, so a missing "FishPool" key gives 0 and no egg can be
        // added.
        Limit = PlayerPrefs.GetInt("FishPool") * 30;
        Day = PlayerPrefs.GetInt("Day");
        int oldDay = PlayerPrefs.GetInt("FishesDay");
        // A stored day of 0 is treated as the first run, so no time passes on that start.
        if(oldDay == 0)
        {
            oldDay = Day;
            PlayerPrefs.SetInt("FishesDay", Day);
        }
        // Example: today 10, last run on day 7, so every egg and fish ages 3 days.
        ekhtlafDay = Day - oldDay;
        PlayerPrefs.SetInt("FishesDay", Day);
        LoadData();
        Startfish();

        SaveData();

        if (spawn)
        {
            Spawn();
            ShowAllTxt();
        }
    }

    public void Startfish()
    {
        newEggs = PlayerPrefs.GetInt("NewFishEggs");
        int tedad = newEggs;
        // Example: limit 30, 28 fish, 5 pending eggs: 2 are added and 3 stay pending.
        if (newEggs > 0 && AllFishes < Limit)
        {
            for (int i = 0; i < newEggs; i++)
            {
                if(AllFishes >= Limit) break;
                // Random.Range with ints excludes the upper bound, so the species is a valid
                // EggPrefab index.
                Eggs.Add(new Egginfo(Random.Range(0,EggPrefab.Length), 0));
                AllFishes++;
                tedad--;
            }
        }
        newEggs = tedad;
        PlayerPrefs.SetInt("NewFishEggs", newEggs);

        List<Egginfo> updatedEggs = new List<Egginfo>();
        foreach (Egginfo egg in Eggs)
        {
            if (ekhtlafDay > 0)
            {
                egg.Days = egg.Days + ekhtlafDay;
                PlayerPrefs.SetInt("FishesDay", Day);
            }
            // Example: an egg at day 2 with 2 days elapsed reaches 4 and hatches into a baby at
            // day 0.
            if (egg.Days > 3)
            {
                Fishes.Add(new FishInfo(egg.EggId, 0));
            }
            else
            {
                updatedEggs.Add(new Egginfo(egg.EggId, egg.Days));
            }
        }
        Eggs = updatedEggs;

        List<FishInfo> updatedFishes = new List<FishInfo>();
        // Babies hatched in the egg pass are already in Fishes, so they also get the elapsed days.
        // With 5 days elapsed, a fresh egg becomes an adult in a single start.
        foreach (FishInfo fish in Fishes)
        {
            if (ekhtlafDay > 0)
            {
                fish.Days = fish.Days + ekhtlafDay;
                PlayerPrefs.SetInt("FishesDay", Day);
            }
            if (fish.Days > 3)
            {
                AdultFishes.Add(fish.FishId);
            }
            else
            {
                updatedFishes.Add(new FishInfo(fish.FishId, fish.Days));
            }
        }
        Fishes = updatedFishes;

        // Recounted from the lists because hatching and growing moved entries between stages.
        AllFishes = Fishes.Count + Eggs.Count + AdultFishes.Count;
        if (AllFishes < Limit)
        {
            
            // Breeding only happens on a start where at least one day has passed.
            if (ekhtlafDay > 0)
            {
                for (int i = 0; i < AdultPrefab.Length && AllFishes < Limit; i++)
                {
                    int objectCount = CountObjectsWithID(i);
                    if (objectCount > 1)
                    {
                        // Adults of a species are paired off, and each pair has a 50% chance of
                        // one egg. Example: 5 adults give 2 pairs, so 0 to 2 new eggs.
                        objectCount /= 2;
                        for (int o = 0; o < objectCount; o++)
                        {
                            if(Random.Range(0,2) == 0)
                            {
                                Eggs.Add(new Egginfo(i, 0));
                                AllFishes++;
                            }
                            if (AllFishes >= Limit) break;
                        }
                    }
                }
            }


        }
    }

    public void ShowAllTxt()
    {
        AllFishes = Fishes.Count + Eggs.Count + AdultFishes.Count;
        // Shows the current count against capacity, for example "12/30".
        allNumTxt.text = AllFishes + "/" + Limit;
    }

    private int CountObjectsWithID(int targetId)
    {
        int count = 0;

        foreach (int fishId in AdultFishes)
        {
            if (fishId == targetId)
            {
                count++;
            }
        }

        return count;
    }
    /// <summary>
    /// Overwrites all three keys from the in-memory lists; call it after any change to them.
    /// </summary>
    public void SaveData()
    {
        string eggJson = JsonUtility.ToJson(new SerializableList<Egginfo>(Eggs));
        string fishJson = JsonUtility.ToJson(new SerializableList<FishInfo>(Fishes));
        string adultJson = JsonUtility.ToJson(new SerializableList<int>(AdultFishes));


        PlayerPrefs.SetString("FishEggs", eggJson);
        PlayerPrefs.SetString("BabyFishes", fishJson);
        PlayerPrefs.SetString("AdultFishes", adultJson);
    }

    void LoadData()
    {
        // A key missing from PlayerPrefs leaves that list as it was, such as the inspector
        // default.
        if (PlayerPrefs.HasKey("FishEggs"))
        {
            string eggJson = PlayerPrefs.GetString("FishEggs");
            Eggs = JsonUtility.FromJson<SerializableList<Egginfo>>(eggJson).items;
        }
        if (PlayerPrefs.HasKey("BabyFishes"))
        {
            string fishJson = PlayerPrefs.GetString("BabyFishes");
            Fishes = JsonUtility.FromJson<SerializableList<FishInfo>>(fishJson).items;
        }

        if (PlayerPrefs.HasKey("AdultFishes"))
        {
            string adultJson = PlayerPrefs.GetString("AdultFishes");
            AdultFishes = JsonUtility.FromJson<SerializableList<int>>(adultJson).items;
        }

        AllFishes = Fishes.Count + Eggs.Count + AdultFishes.Count;

    }

    /// <summary>
    /// Each stored id indexes its stage's prefab array, so ids must stay within every array. Eggs
    /// get y between -4 and 1, babies and adults up to 15.
    /// </summary>
    void Spawn()
    {
        foreach(Egginfo egg in Eggs)
        {
            Instantiate(EggPrefab[egg.EggId], new Vector2(Random.Range(-9f,22), Random.Range(-4f, 1)), Quaternion.identity);
        }

        foreach(FishInfo fish in Fishes)
        {
            Instantiate(BabyPrefab[fish.FishId], new Vector2(Random.Range(-9f,22), Random.Range(-4f, 15)), Quaternion.identity);
        }

        foreach(int fish in AdultFishes)
        {
            Instantiate(AdultPrefab[fish], new Vector2(Random.Range(-9f,22), Random.Range(-4f, 15)), Quaternion.identity);
        }
    }

}
