/*
 * Tests FishManager's pond. The pond keeps eggs, babies and adults as JSON lists in PlayerPrefs
 * and advances them by the days passed since "FishesDay". Pond writes that saved state and adds a
 * main camera and a FishTouch limited to the Pond layer. It gives the manager two prefabs per
 * stage, each tagged by stage and carrying a CatchFish whose id and "Mahi<id>" key follow its
 * index. Touch clicks a fish by turning its world position into screen pixels and pressing mouse
 * button 0 for one 0.02 s frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J10FishPondTests : GameTest
{
    static readonly int Water = LayerMask.NameToLayer("Pond");

    static GameObject[] Kinds(string stage, float size)
    {
        return System.Array.ConvertAll(new[] { 0, 1 }, id =>
        {
            GameObject fish = Host.Prefab(stage);
            fish.tag = stage;
            fish.layer = Water;
            fish.transform.localScale = new Vector3(size, size, size);
            fish.AddComponent<BoxCollider2D>();
            fish.AddComponent<Rigidbody2D>();
            fish.AddComponent<FishMove>().speed = 1;
            CatchFish catcher = Host.Wire(fish.AddComponent<CatchFish>());
            catcher.id = id;
            catcher.esm = "Mahi" + id;
            return fish;
        });
    }

    static FishManager Pond(int day, int daysPassed, string eggs, string babies, string adults)
    {
        PlayerPrefs.SetInt("Day", day);
        PlayerPrefs.SetInt("FishesDay", day - daysPassed);
        PlayerPrefs.SetInt("FishPool", 1);
        PlayerPrefs.SetString("FishEggs", "{\"items\":[" + eggs + "]}");
        PlayerPrefs.SetString("BabyFishes", "{\"items\":[" + babies + "]}");
        PlayerPrefs.SetString("AdultFishes", "{\"items\":[" + adults + "]}");
        Make<Camera>(c => c.tag = "MainCamera");
        Make<FishTouch>(t => t.touchLayer = 1 << Water);
        return Make<FishManager>(pond =>
        {
            pond.spawn = true;
            pond.EggPrefab = Kinds("Egg", 0.3f);
            pond.BabyPrefab = Kinds("Baby", 0.4f);
            pond.AdultPrefab = Kinds("Adult", 1);
        });
    }

    static void Touch(GameObject fish)
    {
        Vector3 at = fish.transform.position;
        // The mapping is centred at (960, 540) with 108 pixels per world unit. For example, a fish
        // at (1, -2) is clicked at (1068, 324).
        Input.mousePosition = new Vector3(960 + at.x * 108, 540 + at.y * 108, 0);
        Input.buttonsDown.Add(0);
        Host.Run(1, 0.02f);
    }

    [Fact]
    public void FishPond()
    {
        PlayerPrefs.SetInt("NewFishEggs", 1);
        // Two days have passed. The kind-0 egg becomes a kind-0 baby, the kind-1 baby joins the
        // adults, and the adults lay bred eggs on top of the one "NewFishEggs" egg. The count text
        // is 4 adults + 1 baby + all eggs = 6 + bred, out of 30.
        FishManager pond = Pond(7, 2, "{\"EggId\":0,\"Days\":2}", "{\"FishId\":1,\"Days\":2}", "0,0,1");
        Host.Run(1, 0.1f);
        int bred = pond.Eggs.Count - 1;
        Assert.Single(pond.Fishes, f => f.FishId == 0 && f.Days == 2);
        Assert.Equal(new[] { 0, 0, 1, 1 }, pond.AdultFishes);
        Assert.Equal(6 + bred + "/30", pond.allNumTxt.text);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Adult").Length);

        var ui = Make<FishesUiPool>(u =>
        {
            u.gameObject.SetActive(false);
            u.babies = new[] { Make<Text>(), Make<Text>() };
            u.babiesSprite = new[] { Make<Image>(), Make<Image>() };
        });
        ui.gameObject.SetActive(true);
        // The pool UI shows one kind-0 baby and blacks out kind 1, which has none.
        Assert.Equal("x1", ui.babies[0].text);
        Assert.Equal(Color.black, ui.babiesSprite[1].color);

        GameObject baby = GameObject.FindWithTag("Baby");
        // Clicking a baby leaves it in place.
        Touch(baby);
        Assert.True(baby);
        GameObject adult = System.Array.Find(GameObject.FindGameObjectsWithTag("Adult"), f => f.GetComponent<CatchFish>().id == 1);
        Vector3 start = adult.transform.position;
        // The kind-1 adult swims between frames before it is clicked. The click destroys it, adds
        // one to "Mahi1" and its achievement, saves the adult list without it and lowers the count
        // by one.
        Host.Run(5, 0.1f);
        Assert.NotEqual(start, adult.transform.position);
        Touch(adult);
        Assert.False(adult);
        Assert.Equal(1, PlayerPrefs.GetInt("Mahi1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Mahi1 achiv"));
        Assert.Equal("{\"items\":[0,0,1]}", PlayerPrefs.GetString("AdultFishes"));
        Assert.Equal(5 + bred + "/30", pond.allNumTxt.text);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AFullPondKeepsNewEggsAndDoesNotBreed()
    {
        PlayerPrefs.SetInt("NewFishEggs", 5);
        // Twenty-eight adults leave room for two of the five new eggs. Three stay saved for later,
        // no breeding happens, and the pond reads 30/30.
        FishManager pond = Pond(4, 1, "", "", string.Join(",", new int[28]));
        Host.Run(1, 0.1f);
        Assert.Equal(2, pond.Eggs.Count);
        Assert.Equal(3, PlayerPrefs.GetInt("NewFishEggs"));
        Assert.Equal("30/30", pond.allNumTxt.text);
    }

    [Fact]
    public void AdultsAloneBreedOnceADay()
    {
        // Ten adults breed on the first load. Reloading on the same day must add no more eggs and
        // must keep all ten adults.
        FishManager pond = Pond(4, 1, "", "", string.Join(",", new int[10]));
        Host.Run(1, 0.1f);
        int eggs = pond.Eggs.Count;
        Host.NewScene("Map");
        pond = Make<FishManager>(p => p.EggPrefab = p.BabyPrefab = p.AdultPrefab = new GameObject[2]);
        Host.Run(1, 0.1f);
        Assert.Equal(eggs, pond.Eggs.Count);
        Assert.Equal(10, pond.AdultFishes.Count);
    }
}
