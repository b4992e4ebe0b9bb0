/*
 * Tests for the mill, the press and the XP altar, each of which trades PlayerPrefs materials for a
 * product when every needed amount is present. Mill adds an AudioSource before the test's own
 * setup, so the component has one to play. The tests check one round of trades, a second round
 * that finds too little and changes nothing, the batch option, and a press with a missing third
 * material.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J25MillsTests : GameTest
{
    static T Mill<T>(System.Action<T> setUp) where T : Component
    {
        return Make<T>(m => { m.gameObject.AddComponent<AudioSource>(); setUp(m); });
    }

    [Fact]
    public void Mills()
    {
        PlayerPrefs.SetInt("gandom", 5);
        PlayerPrefs.SetInt("sib", 2);
        PlayerPrefs.SetInt("shekar", 1);
        PlayerPrefs.SetInt("pashm", 2);
        var mill = Mill<AsiabKon>(a => { a.EsmMat = "gandom"; a.EsmArd = "ard"; a.tedadNeed = 3; });
        var press = Mill<PastilSaz>(p =>
        {
            p.EsmMat = new[] { "sib", "shekar" };
            p.EsmMahsol = "pastil";
            p.tedad = new int[2];
            p.tedadNeed = new[] { 2, 1 };
            p.txt = new[] { new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>() };
        });
        var altar = Mill<XpSaz>(x => { x.EsmMat = "pashm"; x.tedadNeed = 2; x.xp = 30; });
        Host.Run(1, 0.1f);
        // Before anything is made, the altar label reads "0 / 50".
        Assert.Equal("0 / 50", altar.ardtedd.text);

        // gandom 5 covers 3, leaving 2 and giving 1 ard. sib 2 and shekar 1 exactly meet the
        // press's needs. pashm 2 gives the altar's 30 xp.
        mill.Asiab();
        press.Asiab();
        altar.Asiab();
        Host.Run(1, 0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("gandom"));
        Assert.Equal(1, PlayerPrefs.GetInt("ard"));
        Assert.Equal(1, PlayerPrefs.GetInt("ard Achiv"));
        Assert.Equal("x1", mill.ardtedd.text);
        // The mill count turns red because the 2 gandom left are below the 3 it needs.
        Assert.Equal(Color.red, mill.txt.color);
        Assert.Equal(0, PlayerPrefs.GetInt("sib"));
        Assert.Equal(0, PlayerPrefs.GetInt("shekar"));
        Assert.Equal(1, PlayerPrefs.GetInt("pastil"));
        Assert.Equal(1, PlayerPrefs.GetInt("pastil Achiv"));
        Assert.Equal(0, PlayerPrefs.GetInt("pashm"));
        // xp 40 equals the altar's 30 plus 5 each from the mill and the press; the batch mill
        // alone gives 5.
        Assert.Equal(40, PlayerPrefs.GetInt("xp"));
        Assert.Equal("40 / 50", altar.ardtedd.text);
        Assert.True(mill.GetComponent<AudioSource>().isPlaying);

        // The second round finds every material short, so every count and xp stay as they were.
        mill.Asiab();
        press.Asiab();
        altar.Asiab();
        Assert.Equal(2, PlayerPrefs.GetInt("gandom"));
        Assert.Equal(1, PlayerPrefs.GetInt("ard"));
        Assert.Equal(1, PlayerPrefs.GetInt("pastil"));
        Assert.Equal(40, PlayerPrefs.GetInt("xp"));
    }

    [Fact]
    public void BatchMillGivesItsBatchWithoutAchievement()
    {
        PlayerPrefs.SetInt("gandom", 3);
        // With chnta set, one use spends 3 gandom and gives chntaBde, 4 ard. No achievement is
        // recorded, but it still gives 5 xp.
        var mill = Mill<AsiabKon>(a => { a.EsmMat = "gandom"; a.EsmArd = "ard"; a.tedadNeed = 3; a.chnta = true; a.chntaBde = 4; });
        Host.Run(1, 0.1f);
        mill.Asiab();
        Assert.Equal(0, PlayerPrefs.GetInt("gandom"));
        Assert.Equal(4, PlayerPrefs.GetInt("ard"));
        Assert.Equal(0, PlayerPrefs.GetInt("ard Achiv"));
        Assert.Equal(5, PlayerPrefs.GetInt("xp"));
    }

    [Fact]
    public void APressMakesNothingWhileAnyMaterialIsShort()
    {
        PlayerPrefs.SetInt("sib", 2);
        PlayerPrefs.SetInt("shekar", 1);
        var press = Mill<PastilSaz>(p =>
        {
            // asal is never set and reads as 0, below its need of 1. The press spends nothing,
            // even though sib and shekar are enough.
            p.EsmMat = new[] { "sib", "shekar", "asal" };
            p.EsmMahsol = "pastil";
            p.tedad = new int[3];
            p.tedadNeed = new[] { 2, 1, 1 };
            p.txt = System.Array.ConvertAll(new int[3], i => new GameObject().AddComponent<Text>());
        });
        Host.Run(1, 0.1f);
        press.Asiab();
        Assert.Equal(0, PlayerPrefs.GetInt("pastil"));
        Assert.Equal(2, PlayerPrefs.GetInt("sib"));
        Assert.Equal(0, PlayerPrefs.GetInt("asal"));
    }
}
