/*
 * Tests FarmFruits patches, CocoFall palms and the BotMorq and HarvestBot robots through their
 * saved PlayerPrefs state. Bush builds a patch object at a given x. Under it sit a
 * "Harvest"-tagged trigger and two disabled pickups made by J07's Item helper. Released reports
 * whether a pickup's movement and collider were both switched on. The constructor adds a tagged
 * Player and a LevelUp before every test.
 */
using System;
using UnityEngine;
using Xunit;

public class J06FruitBushesAndHarvestRobotsTests : GameTest
{
    public J06FruitBushesAndHarvestRobotsTests()
    {
        // The first test finds the worker's object through this tag.
        new GameObject("Player") { tag = "Player" };
        Make<LevelUp>();
    }

    /// <summary>A fruit patch: the "Harvest" trigger with its FarmFruits and two apples, under the patch named name.</summary>
    static FarmFruits Bush(string name, float x = 0)
    {
        var patch = new GameObject(name);
        patch.transform.position = new Vector3(x, 0, 0);
        return MapScene.Make<FarmFruits>("Harvest", bush =>
        {
            bush.transform.SetParent(patch.transform);
            bush.tag = "Harvest";
            bush.gameObject.AddComponent<BoxCollider2D>();
            bush.DayToGrow = 3;
            bush.Fruits = new[] { J07PickUpItemsTests.Item("Sib"), J07PickUpItemsTests.Item("Sib") };
            // The fruits hang off the patch object rather than the trigger. The test still reads
            // them after the FarmFruits component has been destroyed by the harvest.
            Array.ForEach(bush.Fruits, fruit => fruit.transform.SetParent(patch.transform));
        });
    }

    /// <summary>
    /// This is true only when both ItemMove and the CircleCollider2D are enabled. Item creates both
    /// disabled unless released is passed.
    /// </summary>
    static bool Released(GameObject fruit)
    {
        return fruit.GetComponent<ItemMove>().enabled && fruit.GetComponent<CircleCollider2D>().enabled;
    }

    [Fact]
    public void FruitBushesAndHarvestRobots()
    {
        PlayerPrefs.SetInt("Day", 4);
        PlayerPrefs.SetInt("xp", 5);
        var worker = Host.Wire(GameObject.FindWithTag("Player").AddComponent<OneBtnWork>());
        FarmFruits bush = Bush("Bush1");
        Host.Run(1, 0.1f);
        worker.gameObject.SendMessage("OnTriggerEnter2D", bush.GetComponent<BoxCollider2D>());
        Assert.True(worker.btn.activeSelf);

        GameObject[] fruits = bush.Fruits;
        // The harvest releases both fruits and destroys the FarmFruits. It adds 2 xp (5 to 7),
        // saves "chide" under the patch name and saves the harvest day 4 under "Esm" plus the
        // name.
        worker.harvest();
        Assert.All(fruits, fruit => Assert.True(Released(fruit)));
        Assert.True(bush == null);
        Assert.Equal(7, PlayerPrefs.GetInt("xp"));
        Assert.Equal("chide", PlayerPrefs.GetString("Bush1"));
        Assert.Equal(4, PlayerPrefs.GetInt("EsmBush1"));

        // DayToGrow is 3. On day 6, two days after the harvest, a rebuilt patch removes itself and
        // its fruit on the first frame. On day 7 it stays and the saved state returns to
        // "nachide".
        PlayerPrefs.SetInt("Day", 6);
        bush = Bush("Bush1");
        fruits = bush.Fruits;
        Host.Run(1, 0.1f);
        Assert.True(bush == null && fruits[0] == null);
        PlayerPrefs.SetInt("Day", 7);
        bush = Bush("Bush1");
        Host.Run(1, 0.1f);
        Assert.True(bush != null && bush.Fruits[0] != null);
        Assert.Equal("nachide", PlayerPrefs.GetString("Bush1"));
    }

    [Fact]
    public void AFelledPalmReleasesEveryCoconut()
    {
        // Farm releases every coconut and then removes the CocoFall component.
        var palm = Make<CocoFall>(c => c.Cocos = new[] { J07PickUpItemsTests.Item("Nargil"), J07PickUpItemsTests.Item("Nargil") });
        palm.Farm();
        Assert.All(palm.Cocos, coco => Assert.True(Released(coco)));
        Assert.Null(palm.GetComponent<CocoFall>());
    }

    [Fact]
    public void TheFruitRobotFarmsOnlyOwnedPatchesWithFruit()
    {
        // "Morq" is 2 and there are three patches, with Bush2 already saved as harvested. The
        // robot harvests only Bush1 for 2 xp, plays "Har", and leaves Bush3 in place.
        PlayerPrefs.SetInt("Morq", 2);
        PlayerPrefs.SetString("Bush2", "chide");
        PlayerPrefs.SetInt("Day", 1);
        FarmFruits[] bushes = { Bush("Bush1", 3), Bush("Bush2", 6), Bush("Bush3", 9) };
        var bot = Make<BotMorq>(b => (b.TokhmHa, b.Esm, b.Speed) = (bushes, "Morq", 10));
        bot.gameObject.AddComponent<Animator>();
        Host.Run(20, 0.1f);
        Assert.Equal("chide", PlayerPrefs.GetString("Bush1"));
        Assert.Equal(2, PlayerPrefs.GetInt("xp"));
        Assert.True(bot.GetComponent<Animator>().GetBool("Har"));
        Assert.True(bushes[2] != null);
        // Ten more frames at speed 10 bring the robot back to the origin with "move" off.
        Host.Run(10, 0.1f);
        Assert.Equal(Vector2.zero, (Vector2)bot.transform.position);
        Assert.False(bot.GetComponent<Animator>().GetBool("move"));
    }

    [Fact]
    public void TheHarvestRobotHarvestsRipePlots()
    {
        PlayerPrefs.SetInt("Day", 1);
        // Beet at stage 3 and tomato at stage 5 get harvested, while the beet plot at stage 2
        // keeps its stage. Each plot is also saved as seeded under "Bazride" plus its name.
        foreach ((string plot, string crop, int stage) in new[] { ("Plot1", "Choghondar", 3), ("Plot2", "Goje", 5), ("Plot3", "Choghondar", 2) })
        {
            PlayerPrefs.SetString(plot, crop);
            PlayerPrefs.SetInt("Roshd" + plot, stage);
            PlayerPrefs.SetInt("Bazride" + plot, 1);
        }
        FarmThings[] plots = { J04FarmPlotsTests.Plot("Plot1"), J04FarmPlotsTests.Plot("Plot2"), J04FarmPlotsTests.Plot("Plot3") };
        for (int i = 0; i < 3; i++)
        {
            // The plots sit along x at 2, 4 and 6.
            plots[i].transform.position = new Vector3(2 * i + 2, 0, 0);
        }
        var bot = Make<HarvestBot>(b => (b.FarmCod, b.Speed) = (plots, 10));
        bot.gameObject.AddComponent<Animator>();
        // No beet has dropped after 29 frames, and 40 more frames are enough for both ripe plots.
        Host.Run(29, 0.1f);
        Assert.Null(GameObject.Find("beet(Clone)"));

        Host.Run(40, 0.1f);
        Assert.NotNull(GameObject.Find("beet(Clone)"));
        Assert.NotNull(GameObject.Find("tomato(Clone)"));
        // The two harvests give 20 xp in total. Plot1 is cleared to "hichi", while the tomato plot
        // drops back to stage 4 and counts toward "goje achiv". The bot ends disabled at the
        // origin.
        Assert.Equal(20, PlayerPrefs.GetInt("xp"));
        Assert.Equal("hichi", PlayerPrefs.GetString("Plot1"));
        Assert.Equal(4, PlayerPrefs.GetInt("RoshdPlot2"));
        Assert.Equal(1, PlayerPrefs.GetInt("goje achiv"));
        Assert.Equal(2, PlayerPrefs.GetInt("RoshdPlot3"));
        Assert.False(bot.enabled);
        Assert.Equal(Vector3.zero, bot.transform.position);
        Assert.Empty(Host.errors);
    }
}
