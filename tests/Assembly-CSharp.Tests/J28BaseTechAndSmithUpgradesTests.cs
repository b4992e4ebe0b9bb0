/*
 * Tests upgrade buyers that spend PlayerPrefs stocks: BuyBase for base levels and the flask,
 * TechSell and QolabSell for tech tiers, BazoBandBuy with BazoBandSlct for armbands, and
 * SafineShop for the ship part and power cells. Texts and Upgrade build the count labels and a
 * preset BuyBase. Each test checks stocks, saved levels and shown objects after a buy, and a
 * refused buy is expected to leave all stocks untouched. Several tests then rebuild a scene to see
 * saved keys restore the state on start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J28BaseTechAndSmithUpgradesTests : GameTest
{
    /// <summary>
    /// Returns count new Text components, so txtAdad lines up by index with tedadNiaz.
    /// </summary>
    static Text[] Texts(int count)
    {
        return System.Array.ConvertAll(new int[count], i => new GameObject().AddComponent<Text>());
    }

    static BuyBase Upgrade(string esm, int level, string[] material, int[] need)
    {
        // EsmDasga is the PlayerPrefs key the upgrade saves to, and Addsh is the level written
        // there. tik starts hidden, so a shown tik proves the buyer counts as owned.
        return Make<BuyBase>(b => { b.EsmDasga = esm; b.Addsh = level; b.material = material; b.tedadNiaz = need; b.txtAdad = Texts(need.Length); b.tik.SetActive(false); });
    }

    [Fact]
    public void BaseTechAndSmithUpgrades()
    {
        PlayerPrefs.SetInt("shmsh-ahn", 2);
        PlayerPrefs.SetInt("choob", 2);
        PlayerPrefs.SetInt("sang", 4);
        var can = Make<WaterCan>(w => { w.esm = "Qomqome"; w.Qomqome.SetActive(false); });
        BuyBase flask = Upgrade("Qomqome", 1, new[] { "shmsh-ahn", "choob" }, new[] { 2, 3 });
        // With Qomqome set, the WaterCan's object is expected to turn on once the flask is bought.
        flask.Qomqome = true;
        BuyBase igloo = Upgrade("Base Barfi", 2, new[] { "sang" }, new[] { 4 });
        Host.Run(1, 0.1f);
        // choob is 2 against a need of 3, so the second label shows the need 3 in red.
        Assert.Equal("3", flask.txtAdad[1].text);
        Assert.Equal(Color.red, flask.txtAdad[1].color);

        // choob is short, so shmsh-ahn stays at 2, Qomqome is not saved and the can stays hidden.
        flask.Kharid();
        Assert.Equal(2, PlayerPrefs.GetInt("shmsh-ahn"));
        Assert.Equal(0, PlayerPrefs.GetInt("Qomqome"));
        Assert.False(can.Qomqome.activeSelf);

        // With choob at exactly 3, the flask spends 2 shmsh-ahn and 3 choob down to 0 and saves
        // level 1. igloo spends its 4 sang and saves Base Barfi as 2.
        PlayerPrefs.SetInt("choob", 3);
        flask.Kharid();
        igloo.Kharid();
        Assert.Equal(0, PlayerPrefs.GetInt("shmsh-ahn"));
        Assert.Equal(0, PlayerPrefs.GetInt("choob"));
        Assert.Equal(1, PlayerPrefs.GetInt("Qomqome"));
        Assert.True(flask.tik.activeSelf);
        Assert.False(flask.BtnoTxt.activeSelf);
        Assert.True(can.Qomqome.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Base Barfi"));

        // In the new scene the saved Base Barfi 2 turns on Home[2] and the saved flask shows the
        // can again. A level-1 base buyer shows tik because the saved 2 already covers it.
        Host.NewScene("BarfiLand");
        var home = Make<CheckBaase>(c => c.Home = new[] { new GameObject(), new GameObject(), new GameObject() });
        home.Home[2].SetActive(false);
        can = Make<WaterCan>(w => { w.esm = "Qomqome"; w.Qomqome.SetActive(false); });
        BuyBase lower = Upgrade("Base Barfi", 1, new[] { "sang" }, new[] { 1 });
        Host.Run(1, 0.1f);
        Assert.True(home.Home[2].activeSelf);
        Assert.True(can.Qomqome.activeSelf);
        Assert.True(lower.tik.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TechIsSavedUnderItsNameAndTiersAreBoughtInOrder()
    {
        PlayerPrefs.SetInt("shmsh-Iradium", 3);
        PlayerPrefs.SetInt("level", 4);
        // The tech's GameObject name is its save key. Level 4 meets tier 2's LVlNeed, so tier 2's
        // lock here comes from tier 1 not being owned.
        var tech = Make<TechSell>(t => { t.gameObject.name = "Koore Tech 2"; t.material = new[] { "shmsh-Iradium" }; t.tedadNiaz = new[] { 2 }; t.txtAdad = Texts(1); });
        var tier1 = Make<QolabSell>(q => { q.EsmDasga = "Qolab"; q.Add = 1; q.material = new[] { "shmsh-Iradium" }; q.tedadNiaz = new[] { 1 }; });
        var tier2 = Make<QolabSell>(q => { q.EsmDasga = "Qolab"; q.Add = 2; q.LVlNeed = 4; q.BtnoTxt.SetActive(false); });
        Host.Run(1, 0.1f);
        Assert.True(tier2.Lock.activeSelf);
        Assert.False(tier2.BtnoTxt.activeSelf);

        // The 3 shmsh-Iradium cover the tech's 2 and tier 1's 1, leaving 0. Together the two buys
        // are expected to grant 5 xp and save Koore Tech 2 and Qolab as 1.
        tech.Kharid();
        tier1.Kharid();
        Assert.Equal(1, PlayerPrefs.GetInt("Koore Tech 2"));
        Assert.Equal(5, PlayerPrefs.GetInt("xp"));
        Assert.Equal(1, PlayerPrefs.GetInt("Qolab"));
        Assert.Equal(0, PlayerPrefs.GetInt("shmsh-Iradium"));
        Assert.True(tier1.tik.activeSelf);

        // A new tier-2 buyer reads Qolab 1 on start, so it opens with no lock and its button
        // shown.
        var reopened = Make<QolabSell>(q => { q.EsmDasga = "Qolab"; q.Add = 2; q.LVlNeed = 4; q.BtnoTxt.SetActive(false); });
        Host.Run(1, 0.1f);
        Assert.False(reopened.Lock.activeSelf);
        Assert.True(reopened.BtnoTxt.activeSelf);
    }

    [Fact]
    public void SmithBuysTheSelectedArmbandAndUnlocksTheNext()
    {
        PlayerPrefs.SetInt("shmsh-ahn", 5);
        PlayerPrefs.SetInt("Coin", 100);
        // Manager comes from J22CraftingTests and supplies the player whose BazoBand sprite
        // changes after the buy.
        ManageTabrMabar player = J22CraftingTests.Manager();
        var smith = Make<BazoBandBuy>(b =>
        {
            b.gameObject.AddComponent<AudioSource>();
            // MatName and CurMat are parallel, one count slot per material name, and Coin counts
            // as one of the materials.
            b.MatName = new[] { "shmsh-ahn", "shmsh-tala", "almas", "Coin", "shmsh-Iradium" };
            b.CurMat = new int[5];
        });
        BazoBandSlct Band(string name, int tier, System.Action<BazoBandSlct> setUp) => Make<BazoBandSlct>(s =>
        {
            s.gameObject.name = name;
            s.gameObject.AddComponent<Button>();
            s.esmesh = "BazoBand";
            s.adad = tier;
            setUp(s);
        });
        var band1 = Band("Bazo1", 1, s => { s.ahn = 5; s.pol = 100; });
        // Bazo2 starts locked with lvlNeed 1. Its button turns on only after Bazo1 is bought and
        // BazoBand becomes 1.
        var band2 = Band("Bazo2", 2, s => { s.ahn = 1; s.Lock = true; s.lvlNeed = 1; });
        Host.Run(1, 0.1f);
        // No band is selected yet, so Buy spends nothing.
        smith.Buy();
        Assert.Equal(5, PlayerPrefs.GetInt("shmsh-ahn"));
        Assert.False(band2.GetComponent<Button>().interactable);

        // With Bazo1 selected, Buy spends its 5 shmsh-ahn and 100 Coin down to 0 and saves
        // BazoBand and Bazo1 as 1. It also disables the band and sets the player's sprite to
        // BazoBandUp[1].
        band1.entkhab();
        smith.Buy();
        Assert.Equal(0, PlayerPrefs.GetInt("shmsh-ahn"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("BazoBand"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bazo1"));
        Assert.False(band1.GetComponent<Button>().interactable);
        Assert.False(band1.enabled);
        Assert.Same(player.BazoBandUp[1], player.BazoBand.sprite);
        Host.Run(1, 0.1f);
        Assert.True(band2.GetComponent<Button>().interactable);
        Assert.False(band2.Qofl.activeSelf);

        // Bazo2 needs 1 shmsh-ahn but none are left, so BazoBand stays at 1.
        band2.entkhab();
        smith.Buy();
        Assert.Equal(1, PlayerPrefs.GetInt("BazoBand"));
    }

    [Fact]
    public void ShipRepairIsBoughtOnceAndPowerCellsStack()
    {
        // 5 shmsh-Iradium cover the part's 3 plus two cells at 1 each, ending at 0.
        PlayerPrefs.SetInt("level", 50);
        PlayerPrefs.SetInt("shmsh-Iradium", 5);
        // The part sits under a Panel object, so the test can see the buy hide that parent.
        var part = Make<SafineShop>(s => { s.EsmDasga = "Space Ship"; s.material = new[] { "shmsh-Iradium" }; s.tedadNiaz = new[] { 3 }; s.transform.SetParent(new GameObject("Panel").transform); });
        var cell = Make<SafineShop>(s => { s.PowerCell = true; s.EsmDasga = "PowerCell"; s.material = new[] { "shmsh-Iradium" }; s.tedadNiaz = new[] { 1 }; s.txtAdad = new Text[1]; });
        Host.Run(1, 0.1f);
        Assert.False(cell.LvlAd.activeSelf);
        // The part saves Space Ship 1 and sets the Bot animator's fix flag. Each cell buy adds
        // one, so tedad reads x2 after two buys.
        part.Kharid();
        cell.Kharid();
        cell.Kharid();
        Host.Run(1, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("shmsh-Iradium"));
        Assert.Equal(1, PlayerPrefs.GetInt("Space Ship"));
        Assert.True(part.Bot.GetBool("fix"));
        Assert.False(part.transform.parent.gameObject.activeSelf);
        Assert.Equal("x2", cell.tedad.text);
        Assert.True(cell.BtnoTxt.activeSelf);
        Assert.Empty(Host.errors);

        // A CheckSafine made after Space Ship is saved shows New and hides Old and Gorga.
        Host.NewScene("Map");
        var ship = Make<CheckSafine>();
        Host.Run(1, 0.1f);
        Assert.False(ship.Old.activeSelf);
        Assert.False(ship.Gorga.activeSelf);
        Assert.True(ship.New.activeSelf);
    }
}
