/*
 * Tests the in-game clock and what follows the time of day. Starting at 5:58 on day 3 in the Map,
 * the first step shows night. Later steps switch the light animator, the day and night objects,
 * the saved hour and day, and finally the loading screen before the Map reloads. In the Mine scene
 * the day moves on with no loading screen and no reload. MayRain keeps the stored rain chance
 * while RainDay matches Day and rolls a new one on a new day. The window swap at hour 21 and the
 * mini-game clock's single day count are also checked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J01ClockNewDayWeatherTests : GameTest
{
    [Fact]
    public void ClockNewDayWeather()
    {
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", 5);
        PlayerPrefs.SetInt("Mins", 58);
        PlayerPrefs.SetInt("Day", 3);
        var clock = Make<Clock>();
        clock.Map = true;
        clock.Loading.SetActive(false);
        Animator light = clock.LightCam.gameObject.AddComponent<Animator>();
        string loaded = null;
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.name;

        // After one step at 5:58 the night state holds: ShabSabet is set, Shab is on and Roz is
        // off.
        Host.Run(1, 0.1f);
        Assert.True(light.GetBool("ShabSabet"));
        Assert.True(clock.Shab.activeSelf);
        Assert.False(clock.Roz.activeSelf);

        // Eight steps later the text still reads 05:59, yet the saved time is already day 4 at
        // 6:00. The test expects the saved values to run ahead of the display.
        Host.Run(8, 0.1f);
        Assert.Equal("05:59", clock.ClockText.text);
        Assert.True(light.GetBool("Rooz"));
        Assert.True(clock.Roz.activeSelf);
        Assert.False(clock.Shab.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("Day"));
        Assert.Equal(6, PlayerPrefs.GetInt("Hours"));
        Assert.Equal(0, PlayerPrefs.GetInt("Mins"));
        Assert.True(clock.Loading.activeSelf);

        // The reload is not immediate: six more steps pass before sceneLoaded reports the Map.
        Host.Run(6, 0.1f);
        Assert.Equal("Map", loaded);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AwayFromTheMapTheDayMovesOnWithoutReload()
    {
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", 5);
        PlayerPrefs.SetInt("Mins", 58);
        // Replaces the Map scene that the GameTest constructor made, so the clock sees itself away
        // from the Map.
        Host.NewScene("Mine");
        var clock = Make<Clock>();
        clock.Mine = true;
        clock.Loading.SetActive(false);

        Host.Run(40, 0.1f);
        // No Day was saved, so PlayerPrefs reads 0 and one new morning makes it 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Day"));
        Assert.False(clock.Loading.activeSelf);
        Assert.Equal("Mine", SceneManager.GetActiveScene().name);
        Assert.Equal(6, clock.hours);
    }

    [Fact]
    public void RainIsRolledOncePerDay()
    {
        // RainDay already matches Day, so the stored chance of 4 is used as it is, and the asserts
        // treat 4 as rain.
        PlayerPrefs.SetInt("Day", 2);
        PlayerPrefs.SetInt("RainDay", 2);
        PlayerPrefs.SetInt("RainChance", 4);
        var rain = Make<MayRain>();
        rain.Anim = rain.gameObject.AddComponent<Animator>();
        Host.Run(1, 0.1f);
        Assert.True(rain.Raining);
        Assert.True(rain.BaronPartcle.activeSelf);
        Assert.False(rain.seda.activeSelf);

        // Day 3 no longer matches RainDay 2, so a second MayRain rolls again. The check is written
        // against whatever chance was stored, so it holds for any roll.
        PlayerPrefs.SetInt("Day", 3);
        var nextDay = Make<MayRain>();
        nextDay.Anim = nextDay.gameObject.AddComponent<Animator>();
        Host.Run(1, 0.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("RainDay"));
        Assert.Equal(PlayerPrefs.GetInt("RainChance") == 4, nextDay.Raining);
    }

    [Fact]
    public void WindowsLightUpAtNight()
    {
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", 21);
        var clock = Make<Clock>();
        clock.LightCam.gameObject.AddComponent<Animator>();
        var window = Make<windowDayNight>();
        window.WindowDay = new[] { new GameObject("day") };
        window.WindowNight = new[] { new GameObject("night") };
        // The night window starts off, so turning it on can only come from the hour-21 clock.
        window.WindowNight[0].SetActive(false);

        Host.Run(2, 0.1f);
        Assert.False(window.WindowDay[0].activeSelf);
        Assert.True(window.WindowNight[0].activeSelf);
    }

    [Fact]
    public void MiniGameClockCountsTheDayOnce()
    {
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", 5);
        PlayerPrefs.SetInt("Mins", 58);
        var clock = Make<MiniGamClock>();

        Host.Run(20, 0.1f);
        // With no Day saved it starts at 0. Twenty steps from 5:58 must count exactly one new day.
        Assert.Equal(1, PlayerPrefs.GetInt("Day"));
        Assert.Equal(6, PlayerPrefs.GetInt("Hours"));
    }
}
