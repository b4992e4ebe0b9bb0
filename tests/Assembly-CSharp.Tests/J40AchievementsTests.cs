/*
 * Follows one achievement, five wolf kills for 50 xp, from partial progress to a single claim,
 * then reloads it with Chnta set, checking its texts, colours and the xp pref.
 */
using UnityEngine;
using Xunit;

public class J40AchievementsTests : GameTest
{
    static CheckAchivments WolfHunter(bool chest = false)
    {
        var achievement = Make<CheckAchivments>(a =>
        {
            a.name = "Kill Wolf";
            a.tedadLazem = 5;
            a.Xp = 50;
            a.Ax.color = Color.black;
            a.Chnta = chest;
            a.AxChntai.SetActive(false);
        });
        Host.Run(1, 0.1f);
        return achievement;
    }

    [Fact]
    public void Achievements()
    {
        PlayerPrefs.SetInt("xp", 10);
        PlayerPrefs.SetInt("Kill Wolf", 3);
        CheckAchivments achievement = WolfHunter();
        Assert.Equal("50", achievement.XpTxt.text);
        // At 3 of 5 the icon stays black, GetXp pays nothing, and TxtHA is still present.
        achievement.CheckAchiv();
        Assert.Equal("3/5", achievement.TedadTxt.text);
        Assert.Equal(Color.black, achievement.Ax.color);
        achievement.GetXp();
        Assert.Equal(10, PlayerPrefs.GetInt("xp"));
        Assert.True(achievement.TxtHA != null);

        PlayerPrefs.SetInt("Kill Wolf", 5);
        achievement.CheckAchiv();
        Assert.Equal("5/5", achievement.TedadTxt.text);
        Assert.Equal(Color.yellow, achievement.TedadTxt.color);
        Assert.Equal(Color.white, achievement.Ax.color);
        // Two calls pay only once (10 + 50 = 60), Seda plays, Doresh turns yellow and TxtHA is
        // removed.
        achievement.GetXp();
        achievement.GetXp();
        Assert.Equal(60, PlayerPrefs.GetInt("xp"));
        Assert.True(achievement.Seda.isPlaying);
        Assert.Equal(Color.yellow, achievement.Doresh.color);
        Assert.True(achievement.TxtHA == null);

        Host.NewScene("Map");
        // The claim survives the new scene: the achievement starts claimed, shows AxChntai because
        // Chnta is true, and a further GetXp leaves xp at 60.
        achievement = WolfHunter(chest: true);
        Assert.Equal(Color.yellow, achievement.Doresh.color);
        Assert.True(achievement.TxtHA == null);
        Assert.True(achievement.AxChntai.activeSelf);
        achievement.CheckAchiv();
        achievement.GetXp();
        Assert.Equal(60, PlayerPrefs.GetInt("xp"));
        Assert.Empty(Host.errors);
    }
}
