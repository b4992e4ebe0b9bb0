/*
 * Exercises IceFarm and OpenBarfiFarm through their public methods and saved PlayerPrefs keys.
 * Farm builds an IceFarm with one hidden plot, one seed button, one fruit renderer, a seven-sprite
 * RedDragon growth sequence and one fruit prefab. The tests drive a plot with repeated FarmClick
 * calls and move the saved "Day" forward, either directly or through a Clock. CheckDay makes the
 * farm read that day again. The assertions pin the plot's saved state string, its planted day, its
 * remaining harvest count, the seed count and text, and the growth sprite shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J05IceLandFarmTests : GameTest
{
    /// <summary>
    /// Every per-plot array holds exactly one entry. Tests that need a second plot replace Grounds,
    /// FruitRenderers and Reside together.
    /// </summary>
    static IceFarm Farm()
    {
        return Make<IceFarm>(f =>
        {
            f.Grounds = new[] { new GameObject("Ice1") };
            // The plot starts inactive, and the tests treat it turning active as the sign that it
            // has been worked.
            f.Grounds[0].SetActive(false);
            f.BTNs = new[] { new GameObject("SeedBtn").transform };
            f.FruitRenderers = new[] { new GameObject("Fruit").AddComponent<SpriteRenderer>() };
            f.RedDragon = new Sprite[7];
            for (int i = 0; i < 7; i++)
            {
                f.RedDragon[i] = new Sprite();
            }
            f.FruitNames = new[] { "RedDragon", "CoreShow", "GreenFork", "DarkShine" };
            f.Fruits = new[] { Host.Prefab("RedDragon") };
            f.Reside = new bool[1];
            f.BazrText = new[] { new GameObject("Seeds").AddComponent<Text>() };
            // It is hidden here so the first test can see SelectSeed show it.
            f.backShineBtn.SetActive(false);
        });
    }

    [Fact]
    public void IceLandFarm()
    {
        Host.NewScene("Barfi");
        // Two seeds are saved before the first frame, and Run lets IceFarm read them so that
        // BazrText shows "x2".
        PlayerPrefs.SetInt("RedDragonSeed", 2);
        PlayerPrefs.SetInt("Day", 10);
        IceFarm ice = Farm();
        SpriteRenderer fruit = ice.FruitRenderers[0];
        Host.Run(1, 0.1f);
        Assert.Equal("x2", ice.BazrText[0].text);

        ice.SelectSeed(0);
        Assert.True(ice.backShineBtn.activeSelf);
        // The first click on an untouched plot only shows the ground and saves "Shokhm". The
        // second click plants: it spends one seed (2 to 1), records Day 10 under "Ice1 Day", sets
        // "Ice1 Have" to 2 and shows sprite 0.
        ice.FarmClick(0);
        Assert.True(ice.Grounds[0].activeSelf);
        Assert.Equal("Shokhm", PlayerPrefs.GetString("Ice1"));
        ice.FarmClick(0);
        Assert.Equal("RedDragon", PlayerPrefs.GetString("Ice1"));
        Assert.Equal(10, PlayerPrefs.GetInt("Ice1 Day"));
        Assert.Equal(2, PlayerPrefs.GetInt("Ice1 Have"));
        Assert.Equal(1, PlayerPrefs.GetInt("RedDragonSeed"));
        Assert.Equal("x1", ice.BazrText[0].text);
        Assert.Same(ice.RedDragon[0], fruit.sprite);

        // A Clock on the Barfi land starts at hour 5, minute 58 of day 15. Ten 0.1 s frames are
        // enough for it to roll the day over to 16, six days after planting. The fruit then shows
        // the last of the seven sprites, index 6.
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Day", 15);
        PlayerPrefs.SetInt("Hours", 5);
        PlayerPrefs.SetInt("Mins", 58);
        Make<Clock>(c =>
        {
            c.BarfiLand = true;
            c.LightCam.gameObject.AddComponent<Animator>();
        });
        Host.Run(10, 0.1f);
        Assert.Equal(16, PlayerPrefs.GetInt("Day"));
        Assert.Same(ice.RedDragon[6], fruit.sprite);

        // Harvesting the ripe plot spawns one RedDragon clone, raises "RedDragon Achiv" to 1 and
        // lowers "Ice1 Have" from 2 to 1. The sprite drops back to stage 4, so regrowth resumes
        // partway through the sequence.
        ice.FarmClick(0);
        Assert.NotNull(GameObject.Find("RedDragon(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("RedDragon Achiv"));
        Assert.Equal(1, PlayerPrefs.GetInt("Ice1 Have"));
        Assert.Same(ice.RedDragon[4], fruit.sprite);
        // A click straight after CheckDay on the same day must not harvest again, so the
        // achievement count stays 1.
        ice.CheckDay();
        ice.FarmClick(0);
        Assert.Equal(1, PlayerPrefs.GetInt("RedDragon Achiv"));

        // Two days later, on day 18, the plot is ripe again. This harvest uses the last count,
        // returns the plot to "Shokhm" and clears the sprite.
        PlayerPrefs.SetInt("Day", 18);
        ice.CheckDay();
        ice.FarmClick(0);
        Assert.Equal(2, PlayerPrefs.GetInt("RedDragon Achiv"));
        Assert.Equal("Shokhm", PlayerPrefs.GetString("Ice1"));
        Assert.Null(fruit.sprite);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WithoutSeedsATilledPlotStaysEmpty()
    {
        // The plot is saved as "Shokhm" but RedDragonSeed is never set, so planting has no seed to
        // spend. The plot must keep its state and show no sprite.
        PlayerPrefs.SetString("Ice1", "Shokhm");
        IceFarm ice = Farm();
        Host.Run(1, 0.1f);
        Assert.True(ice.Grounds[0].activeSelf);
        ice.SelectSeed(0);
        ice.FarmClick(0);
        Assert.Equal("Shokhm", PlayerPrefs.GetString("Ice1"));
        Assert.Null(ice.FruitRenderers[0].sprite);
    }

    [Fact]
    public void TheFarmButtonOpensAndClosesTheIceFarmView()
    {
        // The player starts at (5, 5) and the farm's PlayerPos sits at (1, 1), so the positions
        // show that opening moves the player and closing puts it back.
        GameObject cam = J04FarmPlotsTests.FarmCamera();
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody2D>();
        player.transform.position = new Vector3(5, 5, 0);
        var farm = Make<OpenBarfiFarm>(f =>
        {
            (f.tag, f.Player, f.Cam, f.CamZoom) = ("Farm", player, cam, 9);
            f.PlayerPos.position = new Vector3(1, 1, 0);
            f.farmUI.SetActive(false);
            f.gameObject.AddComponent<BoxCollider2D>();
        });
        var opener = Host.Wire(player.AddComponent<OneBtnFarm>());
        opener.Barfi = true;
        Host.Run(1, 0.1f);

        // OneBtnFarm receives the farm's collider as a trigger entry before the button press that
        // opens it.
        player.SendMessage("OnTriggerEnter2D", farm.GetComponent<BoxCollider2D>());
        opener.OpenFarmBtn();
        Assert.True(farm.farmUI.activeSelf);
        Assert.False(farm.Btns.activeSelf);
        Assert.Equal(new Vector3(1, 1, 0), player.transform.position);
        // Opening freezes the player's body completely, zooms the camera to CamZoom 9 and disables
        // NewCamFollow. Closing restores FreezeRotation and a camera size of 5.
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, player.GetComponent<Rigidbody2D>().constraints);
        Assert.Equal(9f, cam.GetComponent<Camera>().orthographicSize);
        Assert.False(cam.GetComponent<NewCamFollow>().enabled);

        farm.CloseFarm();
        Assert.False(farm.farmUI.activeSelf);
        Assert.Equal(new Vector3(5, 5, 0), player.transform.position);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, player.GetComponent<Rigidbody2D>().constraints);
        Assert.Equal(5f, cam.GetComponent<Camera>().orthographicSize);
    }

    [Fact]
    public void TheLastSeedPlantsOnePlotAndAHarvestedPlotRegrowsAfterAReload()
    {
        PlayerPrefs.SetInt("RedDragonSeed", 1);
        PlayerPrefs.SetInt("Day", 10);
        IceFarm ice = Farm();
        // A second plot is added, and the matching renderer and Reside arrays are widened to two
        // entries.
        ice.Grounds = new[] { ice.Grounds[0], new GameObject("Ice2") };
        ice.Grounds[1].SetActive(false);
        ice.FruitRenderers = new[] { ice.FruitRenderers[0], new GameObject("Fruit2").AddComponent<SpriteRenderer>() };
        ice.Reside = new bool[2];
        // A four-sprite sequence replaces RedDragon, so the growth stages are indexed 0 to 3.
        ice.RedDragon = MapScene.Sprites("RedDragon", 4);
        Host.Run(1, 0.1f);
        ice.SelectSeed(0);
        // There are two clicks per plot: the first works the plot and the second plants it. With
        // one seed only plot 0 is planted, so "Ice2" stays "Shokhm" and the seed count ends at 0.
        foreach (int plot in new[] { 0, 0, 1, 1 })
        {
            ice.FarmClick(plot);
        }
        Assert.Equal("Shokhm", PlayerPrefs.GetString("Ice2"));
        Assert.Equal(0, PlayerPrefs.GetInt("RedDragonSeed"));

        // Day 13 is three days after planting. After the harvest click and a further CheckDay, the
        // plot shows sprite 1 rather than resetting. One more click on the same day leaves the
        // achievement at 1.
        PlayerPrefs.SetInt("Day", 13);
        ice.CheckDay();
        ice.FarmClick(0);
        ice.CheckDay();
        Assert.Same(ice.RedDragon[1], ice.FruitRenderers[0].sprite);
        ice.FarmClick(0);
        Assert.Equal(1, PlayerPrefs.GetInt("RedDragon Achiv"));
    }
}
