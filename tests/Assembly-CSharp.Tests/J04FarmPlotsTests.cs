/*
 * Tests farm plots. Each test starts with a player and a CheckSeeds. Plot builds a FarmThings with
 * its tag, animator, collider, growth sprites and harvest prefabs. Because a plot is rebuilt under
 * the same name, it reads the same saved keys. FarmPlots walks one beet from start to end.
 * Entering the farm's trigger shows the open button, and opening enables the plots and zooms the
 * camera. Picking a seed lets three taps plow, plant and water. Rebuilding the plot on later days
 * shows its growth stage, and a last tap harvests. Closing the farm restores the view. The other
 * tests check refused taps, and plots watered at start by a sprinkler or rain.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J04FarmPlotsTests : GameTest
{
    /// <summary>
    /// The GameTest base constructor runs first, so the player belongs to the fresh Map scene made
    /// for this test.
    /// </summary>
    readonly PlayerHealthStafs player;

    public J04FarmPlotsTests()
    {
        player = MapScene.Player();
        Make<CheckSeeds>();
    }

    /// <summary>A plot of the Map, tagged "FarmG", that shows beets (4 stages) and tomatoes (6).</summary>
    public static FarmThings Plot(string name = "Plot1")
    {
        return MapScene.Make<FarmThings>(name, plot =>
        {
            plot.tag = "FarmG";
            plot.gameObject.AddComponent<Animator>();
            plot.gameObject.AddComponent<BoxCollider2D>();
            // Four beet sprites and six tomato sprites, one per growth stage.
            plot.Choqondar = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
            plot.Goje = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
            plot.beet = Host.Prefab("beet");
            plot.tomato = Host.Prefab("tomato");
            plot.SpinklerName = "Spinkler1";
        });
    }

    /// <summary>The camera of a farm view, with the joystick and buttons that opening and closing it reach.</summary>
    public static GameObject FarmCamera()
    {
        Make<JoyStick2>(j => j.enabled = false);
        foreach (GameObject button in new[] { Make<BoostActivate>().gameObject, Make<ActivateShild>().gameObject })
        {
            button.AddComponent<Image>();
            button.AddComponent<Button>();
        }
        var cam = new GameObject("Cam");
        cam.AddComponent<Camera>();
        Host.Wire(cam.AddComponent<NewCamFollow>());
        cam.AddComponent<panZoom>();
        return cam;
    }

    static void Tap(FarmThings plot)
    {
        // Sends OnMouseDown as a message in place of a real click.
        plot.gameObject.SendMessage("OnMouseDown");
    }

    [Fact]
    public void FarmPlots()
    {
        PlayerPrefs.SetInt("BazreBeet", 2);
        PlayerPrefs.SetInt("Day", 1);
        FarmThings plot = Plot();
        // The tuple assignment sets the seed name and its saved-count key together.
        var seed = Make<BazrSelect>(s => (s.esm, s.tedadName) = ("BazrChoghondar", "BazreBeet"));
        GameObject cam = FarmCamera();
        var farm = Make<OpenFarm>(f =>
        {
            f.tag = "Farm";
            f.Player = player.gameObject;
            f.Cam = cam;
            f.zoom = 8;
            f.plyrPos.position = new Vector3(2, 2, 0);
            f.gameObject.AddComponent<BoxCollider2D>();
        });
        var opener = Host.Wire(player.gameObject.AddComponent<OneBtnFarm>());
        Host.Run(25, 0.1f);
        // Outside the farm view the plot's collider is off, so it cannot be tapped.
        Assert.False(plot.GetComponent<BoxCollider2D>().enabled);

        // The trigger message is sent by hand with the farm's collider.
        player.gameObject.SendMessage("OnTriggerEnter2D", farm.GetComponent<BoxCollider2D>());
        Assert.True(opener.btn.activeSelf);
        opener.OpenFarmBtn();
        Assert.True(plot.enabled && plot.GetComponent<BoxCollider2D>().enabled);
        Assert.True(farm.farmBtns.activeSelf);
        Assert.False(farm.btns.activeSelf);
        Assert.Equal(8f, farm.Cam.GetComponent<Camera>().orthographicSize);
        Assert.Equal(new Vector3(2, 2, 0), player.transform.position);

        seed.Bazr();
        Host.Run(1, 0.1f);
        Assert.Equal("x2", seed.BazrTxt.text);
        Assert.True(seed.LightBack.activeSelf);
        Tap(plot);
        // Between the first tap (89) and the third (88) the three taps cost 2 energy, per the
        // asserts.
        Assert.Equal(89f, player.Curenrgy);
        Tap(plot);
        // Planting takes one of the two saved beet seeds. It records the crop under the plot's
        // name and the current day, 1, under DayPlot1.
        Assert.Equal(1, PlayerPrefs.GetInt("BazreBeet"));
        Assert.Equal("Choghondar", PlayerPrefs.GetString("Plot1"));
        Assert.Equal(1, PlayerPrefs.GetInt("DayPlot1"));
        Tap(plot);
        Assert.Equal(88f, player.Curenrgy);
        Assert.Equal(1, PlayerPrefs.GetInt("AbidePlot1"));

        // Indexed by day: day 2 gives sprite 1, day 3 gives 1, day 4 gives 2 and day 5 gives 3,
        // the last of the four beet sprites. Entries 0 and 1 are not reached.
        int[] stage = { 0, 0, 1, 1, 2, 3 };
        for (int day = 2; day <= 5; day++)
        {
            PlayerPrefs.SetInt("Day", day);
            // Destroying and rebuilding the plot makes its start-up read the saved day again.
            Object.Destroy(plot.gameObject);
            plot = Plot();
            Host.Run(1, 0.1f);
            Assert.Same(plot.Choqondar[stage[day]], plot.PlantSprite.sprite);
            if (day == 3 || day == 4)
            {
                Tap(plot);
            }
        }
        Tap(plot);
        Assert.NotNull(GameObject.Find("beet(Clone)"));
        // The tap after day 5 harvests. It spawns a beet, gives 10 xp, sets the achievement,
        // clears the sprite and marks the plot as empty.
        Assert.Equal(10, PlayerPrefs.GetInt("xp"));
        Assert.Equal(1, PlayerPrefs.GetInt("beet achiv"));
        Assert.Null(plot.PlantSprite.sprite);
        Assert.Equal("hichi", PlayerPrefs.GetString("Plot1"));

        farm.CloseFarms();
        Assert.False(plot.GetComponent<BoxCollider2D>().enabled);
        Assert.True(farm.btns.activeSelf);
        Assert.Equal(Vector3.zero, player.transform.position);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WithoutEnergyOrSeedATapDoesNothing()
    {
        FarmThings plot = Plot();
        Host.Run(1, 0.1f);
        // With no energy the tap does not even plow.
        player.Curenrgy = 0;
        Tap(plot);
        Assert.False(plot.GetComponent<Animator>().GetBool("shokhm"));

        player.Curenrgy = 1;
        Tap(plot);
        // BazrName is static, so it is set on the class rather than on this plot. Without a saved
        // count of that seed, the next tap plants nothing and Plot1 keeps PlayerPrefs' default of
        // "".
        FarmThings.BazrName = "BazrChoghondar";
        Tap(plot);
        Assert.Equal("", PlayerPrefs.GetString("Plot1"));
        PlayerPrefs.SetInt("BazreBeet", 1);
        Host.Run(1, 0.1f);
        Tap(plot);
        Assert.Equal(0, PlayerPrefs.GetInt("BazreBeet"));
        // The single point of energy went on plowing, so this tap does not water.
        Tap(plot);
        Assert.Equal(0, PlayerPrefs.GetInt("AbidePlot1"));
        Assert.False(plot.GetComponent<Animator>().GetBool("abBde"));
    }

    [Fact]
    public void RainOrASprinklerWatersPlantedPlotsOnStart()
    {
        foreach (string plot in new[] { "Plot1", "Plot2" })
        {
            PlayerPrefs.SetString(plot, "Choghondar");
            PlayerPrefs.SetInt("Bazride" + plot, 1);
        }
        // The value 1 under the plot's SpinklerName key lets Plot1 be watered at start, with a
        // water particle spawned.
        PlayerPrefs.SetInt("Spinkler1", 1);
        Plot();
        Host.Run(1, 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("AbidePlot1"));
        Assert.NotNull(GameObject.Find("WaterPArtcle(Clone)"));

        PlayerPrefs.SetInt("Spinkler1", 0);
        // A rain chance of 4, which the rain test treats as rain, waters Plot2 at start with no
        // sprinkler.
        PlayerPrefs.SetInt("RainChance", 4);
        FarmThings rained = Plot("Plot2");
        Host.Run(1, 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("AbidePlot2"));
        Assert.True(rained.GetComponent<Animator>().GetBool("abBde"));
    }
}
