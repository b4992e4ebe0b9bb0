/*
 * Saves 1000 xp and lets LevelUp spend it one level at a time over simulated time, checking level,
 * remaining xp, points, max health, texts and the coin reward.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J18LevelUpTests : GameTest
{
    [Fact]
    public void LevelUp()
    {
        PlayerPrefs.SetInt("xp", 1000);
        PlayerHealthStafs vitals = MapScene.Player();
        var level = Make<LevelUp>(l => l.Particl.SetActive(false));
        var points = Make<AblitPoint>(p => p.gameObject.AddComponent<Text>());
        var reward = Make<LvlCoinShow>(c =>
        {
            c.gameObject.AddComponent<Text>();
            c.Adad = 10;
        });

        // After 1.5 s: level 1, 50 xp spent, 1 point, particle shown and max health 105.
        Host.Run(3, 0.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.Equal(950, PlayerPrefs.GetInt("xp"));
        Assert.Equal(1, PlayerPrefs.GetInt("point"));
        Assert.True(level.Particl.activeSelf);
        Assert.Equal(105, vitals.MaxHealth);

        // After 3 s more: level 3 with 205 xp left, so 950 - 205 = 745 went into levels 2 and 3;
        // the next level needs 695.
        Host.Run(6, 0.5f);
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        Assert.Equal(205, PlayerPrefs.GetInt("xp"));
        Assert.Equal(3, PlayerPrefs.GetInt("point"));
        Assert.Equal("3", level.lvlText.text);
        Assert.Equal("3", level.lvlTextGame.text);
        Assert.Equal("205 / 695", level.xpText.text);
        Assert.Equal("3", points.GetComponent<Text>().text);
        Assert.Equal("+22", reward.GetComponent<Text>().text);
        // 205 is below 695, so 5 s more adds no level.
        Host.Run(10, 0.5f);
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        Assert.Empty(Host.errors);
    }
}
