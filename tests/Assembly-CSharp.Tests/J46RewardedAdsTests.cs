/*
 * Checks the rewarded-ad flows by calling Request and then Show directly on each ad component.
 * They cover the shop rewards, the chest prize, the timed double and the death revive. Effects are
 * read back from PlayerPrefs, the player's vitals and which panels were switched on. The double
 * test also moves to a new scene to check that the remaining seconds stored in PlayerPrefs carry
 * over.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J46RewardedAdsTests : GameTest
{
    /// <summary>
    /// Switches objects off so a later activeSelf check shows which call turned each one on again.
    /// </summary>
    static void Hide(params GameObject[] objects)
    {
        foreach (GameObject o in objects)
        {
            o.SetActive(false);
        }
    }

    [Fact]
    public void RewardedAds()
    {
        PlayerPrefs.SetInt("level", 5);
        PlayerPrefs.SetString("Zabane Bazi", "English");
        PlayerHealthStafs vitals = MapScene.Player();
        var shop = Make<ad>(a => Hide(a.showBTN, a.CoinRes, a.XpRes, a.RohRes, a.EnRes));
        Host.Run(1, 0.1f);
        shop.Request();
        Assert.True(shop.showBTN.activeSelf && !shop.falseBtn.activeSelf);
        Assert.Equal("AD Is Ready to Show", shop.txt.text);

        shop.Show("coin");
        Assert.Equal(170, PlayerPrefs.GetInt("Coin"));
        Assert.True(shop.CoinRes.activeSelf && !shop.XpRes.activeSelf);
        shop.Show("roh");
        Assert.Equal(10, PlayerPrefs.GetInt("roh"));
        shop.Show("xp");
        Assert.Equal(140, PlayerPrefs.GetInt("xp"));
        // Energy is lowered first so that filling it up to MaxEnrgy is visible.
        vitals.Curenrgy = 30;
        shop.Show("energy");
        Assert.Equal(vitals.MaxEnrgy, vitals.Curenrgy);
        Assert.True(shop.RohRes.activeSelf && shop.XpRes.activeSelf && shop.EnRes.activeSelf);
        // Coin is still 170 after the other rewards, so they did not pay coins again.
        Assert.Equal(170, PlayerPrefs.GetInt("Coin"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AnAdChestGivesOneOfItsPrizesAndOpens()
    {
        PlayerPrefs.SetInt("Coin", 5);
        var chest = Make<AdChest>(c => { c.Jaiize = new[] { 40, 60 }; c.opnChst.SetActive(false); });
        Host.Run(1, 0.1f);
        chest.Request();
        Assert.True(chest.btn.interactable);
        chest.Show();
        // The chest started at 5 coins, so the difference is the prize drawn. It must be one of 40
        // or 60, and the message must end with it.
        int prize = PlayerPrefs.GetInt("Coin") - 5;
        Assert.Contains(prize, chest.Jaiize);
        Assert.EndsWith(prize.ToString(), chest.txt.text);
        Assert.True(chest.opnChst.activeSelf);
        Assert.False(chest.CloseChst.activeSelf || chest.opnBtn.activeSelf || chest.Btns.activeSelf);
    }

    [Fact]
    public void AnAdDoublesForSeventyTwoSecondsAndTheCountResumesAfterALoad()
    {
        PlayerHealthStafs vitals = MapScene.Player();
        Host.Wire(vitals.gameObject.AddComponent<Player>());
        var twice = Host.Wire(vitals.gameObject.AddComponent<Double>());
        Hide(twice.GetItem, twice.Partcl);
        var offer = Make<AdDouble>();
        Host.Run(1, 0.1f);
        offer.Request();
        offer.Show();
        Assert.False(offer.safe.activeSelf);
        Assert.True(twice.GetItem.activeSelf && twice.Partcl.activeSelf);
        Host.Run(30, 1f);
        // 30 one-second steps take the 72-second double down to 42 saved seconds.
        Assert.Equal(42, PlayerPrefs.GetInt("DoubleSecends"));

        Host.NewScene("Map");
        // The new scene's Double finds seconds still saved and turns its item on again. 45 more
        // seconds run the remaining 42 out and hide both objects.
        twice = Make<Double>(d => Hide(d.GetItem, d.Partcl));
        Host.Run(1, 0.1f);
        Assert.True(twice.GetItem.activeSelf);
        Host.Run(45, 1f);
        Assert.Equal(0, PlayerPrefs.GetInt("DoubleSecends"));
        Assert.False(twice.GetItem.activeSelf || twice.Partcl.activeSelf);
    }

    [Fact]
    public void ADeathAdRevivesOnlyWhenShownForARevive()
    {
        Make<ActivateShild>(s => { s.gameObject.AddComponent<Image>(); s.gameObject.AddComponent<Button>(); });
        PlayerHealthStafs vitals = MapScene.Player();
        Host.Wire(vitals.gameObject.AddComponent<Player>());
        var death = Make<AdDeath>(d => Host.Wire(d.gameObject.AddComponent<DeathBtns>()));
        Host.Run(1, 0.1f);
        vitals.CurHealth = 0;
        death.Request();
        // Shown for "roh" the death panel stays open. Only a "revive" Show closes it, sets the
        // Revive animator flag, restores full health and sets AdItem2 to khali.
        death.Show("roh");
        Assert.True(death.gameObject.activeSelf);
        death.Request();
        death.Show("revive");
        Assert.False(death.gameObject.activeSelf);
        Assert.True(vitals.GetComponent<Animator>().GetBool("Revive"));
        Assert.Equal(vitals.MaxHealth, vitals.CurHealth);
        Assert.Equal("khali", PlayerPrefs.GetString("AdItem2"));
    }
}
