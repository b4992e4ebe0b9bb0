/*
 * Tests sleeping in a bed. Bed builds a clock at the given hour on day 3 and a saved player with
 * the given water. It adds a SavePosition that loads later, and a Sleep aimed at Home or the Map.
 * It also records the name of any scene that loads. At 22:00, pressing sleep moves the player to
 * the bed's spot, freezes it and plays the sound. Twenty steps later Home loads, on day 4 at 6:00
 * with changed vitals. At noon the bed refuses a player with 11 energy and accepts one with 10.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J02SleepToTheNextMorningTests : GameTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this starts null and stays null until a scene
    /// loads.
    /// </summary>
    string loaded;

    Sleep Bed(int hours, float water, bool home)
    {
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", hours);
        PlayerPrefs.SetInt("Day", 3);
        Make<Clock>(c => c.LightCam.gameObject.AddComponent<Animator>());
        // The arguments are, in order, health 50, the given water, food 40 and energy 30.
        PlayerHealthStafs player = SavedPlayer(50, water, 40, 30);
        Make<SavePosition>(s => s.LoadNakon = true);
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.name;
        return Make<Sleep>(bed =>
        {
            bed.lvlName = home ? "Home" : "Map";
            bed.Home = home;
            bed.plyr = player.gameObject;
            bed.loadingscene.SetActive(false);
            bed.gameObject.AddComponent<AudioSource>();
            bed.Pos.position = new Vector3(5, 5, 0);
            bed.ShowTxt = Host.Prefab("ShowTxt");
        });
    }

    [Fact]
    public void SleepToTheNextMorning()
    {
        PlayerPrefs.SetInt("Horse", 1);
        PlayerPrefs.SetInt("Hapo", 1);
        PlayerPrefs.SetInt("Hapo Dead", 1);
        Sleep bed = Bed(22, 12, true);
        Host.Run(1, 0.1f);

        bed.SleepBTN();
        Assert.Equal(new Vector3(5, 5, 0), bed.plyr.transform.position);
        Assert.True(bed.plyr.GetComponent<pelk>().Pelkk.activeSelf);
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, bed.plyr.GetComponent<Rigidbody2D>().constraints);
        Assert.True(bed.GetComponent<AudioSource>().isPlaying);
        Assert.False(bed.btn.activeSelf);
        // Nineteen steps after the press nothing has changed yet. The twentieth loads the scene
        // and writes the new day.
        Host.Run(19, 0.1f);
        Assert.False(bed.loadingscene.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Day"));

        Host.Run(1, 0.1f);
        Assert.Equal("Home", loaded);
        Assert.Equal(4, PlayerPrefs.GetInt("Day"));
        Assert.Equal(6, PlayerPrefs.GetInt("Hours"));
        Assert.Equal(0, PlayerPrefs.GetInt("Mins"));
        // Against the saved 50 health, 12 water, 40 food and 30 energy, the asserts expect energy
        // +60, health +20 and food −15. Water falls to 0; the noon test shows a 15-point drop,
        // which here stops at 0.
        Assert.Equal(90f, PlayerPrefs.GetFloat("CurEnergy"));
        Assert.Equal(70f, PlayerPrefs.GetFloat("CurHealth"));
        Assert.Equal(25f, PlayerPrefs.GetFloat("Curfood"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("CurWater"));
        Assert.Equal(-16.8f, PlayerPrefs.GetFloat("AsbX"));
        Assert.Equal(-5f, PlayerPrefs.GetFloat("HapoY"));
        Assert.Equal(0, PlayerPrefs.GetInt("Hapo Dead"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AtNoonOnlyATiredPlayerMaySleep()
    {
        Sleep bed = Bed(12, 60, false);
        Host.Run(1, 0.1f);
        // Energy 11 is just above what the noon bed accepts, so the press only shows the ShowTxt
        // message.
        bed.plyr.GetComponent<PlayerHealthStafs>().Curenrgy = 11;
        Host.Run(10, 0.1f);

        bed.SleepBTN();
        Assert.NotNull(GameObject.Find("ShowTxt(Clone)"));
        Host.Run(30, 0.1f);
        Assert.Null(loaded);
        Assert.Equal(3, PlayerPrefs.GetInt("Day"));
        Assert.Equal(12, PlayerPrefs.GetInt("Hours"));

        // At 10 energy the press is accepted.
        bed.plyr.GetComponent<PlayerHealthStafs>().Curenrgy = 10;
        Host.Run(10, 0.1f);
        bed.SleepBTN();
        Assert.True(bed.loadingscene.activeSelf);
        // The day and water change at the press itself: water goes from 60 to 45. The scene load
        // comes later: 24 steps are not enough, and the 25th loads the Map.
        Assert.Equal(4, PlayerPrefs.GetInt("Day"));
        Assert.Equal(45f, PlayerPrefs.GetFloat("CurWater"));
        Host.Run(24, 0.1f);
        Assert.Null(loaded);
        Host.Run(1, 0.1f);
        Assert.Equal("Map", loaded);
    }
}
