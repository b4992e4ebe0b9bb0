/*
 * Tests the decoration panel through a purchase and a scene reload, then through an indoor upgrade
 * that needs a house level. Panel makes a BuildDecors with a default cost of choob 5, golabi 2,
 * Coin 50 and level 3, and with decor and tik hidden. Stocks and owned levels live in PlayerPrefs,
 * so each buy is checked by reading the keys back. A panel or DecorCheck made later in a new scene
 * sees what the earlier buy saved.
 */
using UnityEngine;
using Xunit;

public class J27DecorationsTests : GameTest
{
    static BuildDecors Panel(System.Action<BuildDecors> setUp)
    {
        return Make<BuildDecors>(b =>
        {
            b.itemName = "Fountain";
            b.choobNeed = 5;
            b.golabiNeed = 2;
            b.coinNeed = 50;
            b.lvlNeed = 3;
            b.decor.SetActive(false);
            b.tik.SetActive(false);
            // Runs after the defaults, so a test's overrides replace them; Panel(b => { }) keeps
            // the defaults.
            setUp(b);
        });
    }

    [Fact]
    public void Decorations()
    {
        PlayerPrefs.SetInt("choob", 5);
        PlayerPrefs.SetInt("golabi", 3);
        PlayerPrefs.SetInt("Coin", 100);
        PlayerPrefs.SetInt("level", 3);
        BuildDecors panel = Panel(b => { });
        // Level 3 meets lvlNeed 3 and every stock covers its need, so axRo is expected to stay
        // unset. golabiTxt shows stock(need), here 3(2).
        Host.Run(2, 0.1f);
        Assert.True(panel.axRo == null);
        Assert.Equal("3(2)", panel.golabiTxt.text);

        // Each stock drops by its need (choob 5-5=0, golabi 3-2=1, Coin 100-50=50), and the item's
        // own key becomes 1.
        panel.buildDecor();
        Assert.Equal(0, PlayerPrefs.GetInt("choob"));
        Assert.Equal(1, PlayerPrefs.GetInt("golabi"));
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("Fountain"));
        Assert.True(panel.Btns == null);
        Assert.True(panel.tik.activeSelf);
        Assert.True(panel.decor.activeSelf);

        // After the scene change only the saved Fountain key matches, so decors[0] turns on, Bench
        // stays off, and a fresh panel starts already bought.
        Host.NewScene("Map");
        var yard = Make<DecorCheck>(d =>
        {
            d.decorsName = new[] { "Fountain", "Bench" };
            d.decors = new[] { new GameObject(), new GameObject() };
            d.decors[0].SetActive(false);
            d.decors[1].SetActive(false);
        });
        BuildDecors again = Panel(b => { });
        Host.Run(1, 0.1f);
        Assert.True(yard.decors[0].activeSelf);
        Assert.False(yard.decors[1].activeSelf);
        Assert.True(again.Btns == null);
        Assert.True(again.tik.activeSelf);
    }

    [Fact]
    public void IndoorUpgradeNeedsTheHouseAndEveryMaterial()
    {
        PlayerPrefs.SetInt("Fountain", 1);
        PlayerPrefs.SetInt("choob", 5);
        PlayerPrefs.SetInt("golabi", 2);
        PlayerPrefs.SetInt("Coin", 49);
        PlayerPrefs.SetInt("level", 9);
        // nextlvl with Dakhel makes this an indoor upgrade needing house level 2. Home is unset
        // and Coin is one short of 50, so both axRo and Btns are expected to be set.
        BuildDecors upgrade = Panel(b => { b.nextlvl = b.Dakhel = true; b.lvlHouseNeed = 2; });
        Host.Run(3, 0.1f);
        Assert.True(upgrade.axRo != null);
        Assert.True(upgrade.Btns != null);

        // The refused buy leaves choob and the Fountain level unchanged and keeps decor hidden.
        upgrade.buildDecor();
        Assert.Equal(5, PlayerPrefs.GetInt("choob"));
        Assert.Equal(1, PlayerPrefs.GetInt("Fountain"));
        Assert.False(upgrade.decor.activeSelf);

        // Meeting house level 2 and raising Coin to exactly 50 clears axRo after one frame. The
        // upgrade then raises Fountain from 1 to 2 and spends Coin down to 0.
        PlayerPrefs.SetInt("Home", 2);
        PlayerPrefs.SetInt("Coin", 50);
        Host.Run(1, 0.1f);
        Assert.True(upgrade.axRo == null);
        upgrade.buildDecor();
        Assert.Equal(2, PlayerPrefs.GetInt("Fountain"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.True(upgrade.decor.activeSelf);
    }
}
