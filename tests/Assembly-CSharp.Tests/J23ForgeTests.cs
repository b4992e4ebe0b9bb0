/*
 * Tests for the furnaces, which queue forged items and finish them over time. ForgeTime and
 * ForgeTimeTech supply the durations. ForgeSystem and ForgeTech spend PlayerPrefs materials on
 * each request and show the queue length as an "xN" label, which becomes empty when nothing is
 * queued. The second test starts with a saved gold queue and its time, so it also covers a queue
 * carried over from stored values.
 */
using UnityEngine;
using Xunit;

public class J23ForgeTests : GameTest
{
    [Fact]
    public void Forge()
    {
        PlayerPrefs.SetInt("choob", 2);
        PlayerPrefs.SetInt("sang-ahn", 5);
        PlayerPrefs.SetInt("sang-tala", 4);
        PlayerPrefs.SetInt("zoqal", 5);
        // These durations match the runs below: with 0.1 s frames, the first coal is ready near
        // 2.5 s and the second near 4.5 s, one after the other.
        Make<ForgeTime>(t => { t.ZoqalForgeTime = 2; t.AhnForgeTime = 3; t.TalaForgetime = 3; });
        var forge = Make<ForgeSystem>();
        Host.Run(1, 0.1f);

        forge.MakeZoqal();
        Host.Run(1, 0.1f);
        forge.MakeZoqal();
        forge.MakeAhn();
        // By the time gold is requested, zoqal is already 0. Gold is not queued: TalaSaz stays
        // empty and sang-tala stays 4.
        forge.MakeTala();
        Host.Run(1, 0.1f);
        Assert.Equal("x2", forge.ZoqalSaz.text);
        Assert.Equal("x1", forge.AhnSaz.text);
        Assert.Equal("", forge.TalaSaz.text);
        Assert.Equal(0, PlayerPrefs.GetInt("choob"));
        Assert.Equal(0, PlayerPrefs.GetInt("sang-ahn"));
        Assert.Equal(4, PlayerPrefs.GetInt("sang-tala"));
        Assert.Equal(0, PlayerPrefs.GetInt("zoqal"));

        Host.Run(22, 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("zoqal"));
        Assert.Equal("x1", forge.ZoqalSaz.text);
        Host.Run(20, 0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("zoqal"));
        // Finished iron adds one shmsh-ahn and sets iron achiv. tedad-zoqal is 0 once both coal
        // items are done, and the iron label empties.
        Assert.Equal(1, PlayerPrefs.GetInt("shmsh-ahn"));
        Assert.Equal(1, PlayerPrefs.GetInt("iron achiv"));
        Assert.Equal(0, PlayerPrefs.GetInt("tedad-zoqal"));
        Assert.Equal("", forge.AhnSaz.text);
        // Three more seconds add nothing, because no gold was ever queued.
        Host.Run(30, 0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("zoqal"));
        Assert.Equal(0, PlayerPrefs.GetInt("shmsh-tala"));
    }

    [Fact]
    public void UpgradedFurnaceForgesOnItsOwnTimesAndResumesItsQueue()
    {
        PlayerPrefs.SetInt("Koore Tech 2", 1);
        PlayerPrefs.SetInt("choob", 1);
        PlayerPrefs.SetInt("sang-ahn", 5);
        PlayerPrefs.SetInt("zoqal", 4);
        // One gold is already queued with a stored time of 14. It is expected to finish within the
        // first 1.2 s and set gold achiv.
        PlayerPrefs.SetInt("tedad-tala-T", 1);
        PlayerPrefs.SetFloat("tala-time-T", 14);
        Make<ForgeTimeTech>();
        var coal = Make<ForgeTech>(f => { f.Zoqal = true; f.Mat1 = "choob"; f.ItemName = "zoqal"; f.TedadItem = "tedad-zoqal-T"; f.ItemTime = "zoqal-time-T"; });
        var iron = Make<ForgeTech>(f => { f.Ahn = f.dota = true; f.Mat1 = "sang-ahn"; f.Mat2 = "zoqal"; f.ItemName = "shmsh-ahn"; f.TedadItem = "tedad-ahn-T"; f.ItemTime = "ahn-time-T"; });
        Host.Run(1, 0.1f);

        coal.MakeYedone();
        // Iron needs zoqal as Mat2, and after the coal request it does not queue. Its label stays
        // empty and Mat2Txt turns red.
        iron.MakeDotaii();
        Host.Run(1, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("choob"));
        Assert.Equal("x1", coal.ItemSaz.text);
        Assert.Equal("", iron.ItemSaz.text);
        Assert.Equal(Color.red, iron.Mat2Txt.color);
        Host.Run(10, 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("shmsh-tala"));
        Assert.Equal(1, PlayerPrefs.GetInt("gold achiv"));

        Host.Run(11, 0.1f);
        // The coal label reads "5" once the queued coal has finished.
        Assert.Equal("5", coal.ItemTxt.text);
        // Now the iron request goes through and takes zoqal to 0.
        iron.MakeDotaii();
        Assert.Equal(0, PlayerPrefs.GetInt("zoqal"));
        // On this furnace iron still is not done after 8.5 s more, but is done by 9.5 s, and
        // tedad-ahn-T returns to 0.
        Host.Run(85, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("shmsh-ahn"));
        Host.Run(10, 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("shmsh-ahn"));
        Assert.Equal(0, PlayerPrefs.GetInt("tedad-ahn-T"));
    }
}
