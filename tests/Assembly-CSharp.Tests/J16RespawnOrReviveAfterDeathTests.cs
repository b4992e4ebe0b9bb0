/*
 * Covers what follows a death. StarvingPlayer builds a player that starves so the death screen
 * appears, then the tests call DeathBtns' Revive and ResPawn and AdDeath's Request and Show
 * directly. Revive spends roh and restores boosted stats. ResPawn cuts the listed items, clears
 * the position and saved health and loads Map. An ad revives only when it is shown for its revive
 * key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class J16RespawnOrReviveAfterDeathTests : GameTest
{
    /// <summary>A level 2 player with no water or food left, the death screen's buttons and the
    /// shield button; the player dies of starvation at 10.5 s and the death screen shows at 12.5 s.</summary>
    static DeathBtns StarvingPlayer()
    {
        PlayerPrefs.SetInt("level", 2);
        PlayerHealthStafs vitals = SavedPlayer(5, 0, 0, 50);
        Host.Wire(vitals.gameObject.AddComponent<Player>());
        Make<ActivateShild>(s =>
        {
            s.gameObject.AddComponent<Image>();
            s.gameObject.AddComponent<Button>();
        });
        // DeathBtns sits on the DeathScreen object, so its gameObject.activeSelf tells whether the
        // death screen is showing.
        return Host.Wire(vitals.DeathScreen.AddComponent<DeathBtns>());
    }

    [Fact]
    public void RespawnOrReviveAfterDeath()
    {
        DeathBtns buttons = StarvingPlayer();
        PlayerHealthStafs vitals = Object.FindObjectOfType<PlayerHealthStafs>();
        // 28 steps of 0.5 s is 14 s, past the 12.5 s at which the screen appears.
        Host.Run(28, 0.5f);
        Assert.True(vitals.dead);
        Assert.True(buttons.gameObject.activeSelf);

        // With 16 roh, Revive fails and leaves the count untouched; with 20 it succeeds and spends
        // 17, leaving 3.
        PlayerPrefs.SetInt("roh", 16);
        buttons.Revive();
        Assert.True(vitals.dead);
        Assert.Equal(16, PlayerPrefs.GetInt("roh"));

        PlayerPrefs.SetInt("roh", 20);
        buttons.Revive();
        Assert.Equal(3, PlayerPrefs.GetInt("roh"));
        Assert.False(vitals.dead);
        Assert.False(buttons.gameObject.activeSelf);
        Assert.True(vitals.GetComponent<Animator>().GetBool("Revive"));
        Assert.True(vitals.GetComponent<CapsuleCollider2D>().enabled);
        // Revived stats for this level 2 player: 110 health, which fits the 105 at level 1 in J18,
        // plus 84 water, 84 food and 94 energy.
        Assert.Equal(new[] { 110f, 84, 84, 94 }, new[] { vitals.CurHealth, vitals.CurWater, vitals.CurFood, vitals.Curenrgy });

        // Thirst still works after a revive: with water at 0, 7 s costs 5 health (110 to 105) and
        // replays the hit sound.
        vitals.CurWater = 0;
        J15VitalsThirstHungerDamageDeathTests.HitSound(vitals).Stop();
        Host.Run(14, 0.5f);
        Assert.Equal(105, vitals.CurHealth);
        Assert.True(J15VitalsThirstHungerDamageDeathTests.HitSound(vitals).isPlaying);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void RespawnHalvesTheCarriedItemsAndStartsAfreshOnTheMap()
    {
        PlayerPrefs.SetInt("Day", 2);
        PlayerPrefs.SetInt("Choob", 150);
        PlayerPrefs.SetInt("Sang", 300);
        PlayerPrefs.SetFloat("PosXMap", 12);
        DeathBtns buttons = StarvingPlayer();
        buttons.ItemName = new[] { "Choob", "Sang" };
        Host.Run(26, 0.5f);
        string loaded = null;
        // The handler is added before ResPawn, so the scene it loads is caught during the call.
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.name;

        buttons.ResPawn();
        Assert.Equal("Map", loaded);
        // Choob 150 becomes 75 and Sang 300 becomes 200, and PosXMap and CurHealth are reset to 0.
        Assert.Equal(75, PlayerPrefs.GetInt("Choob"));
        Assert.Equal(200, PlayerPrefs.GetInt("Sang"));
        Assert.Equal(0, PlayerPrefs.GetFloat("PosXMap"));
        Assert.Equal(0, PlayerPrefs.GetFloat("CurHealth"));

        // Day is 2 as in J15's reload test, yet on this fresh Map the zero saved health is not
        // read as death: the player starts at 110 and ZendeSho is 0.
        PlayerHealthStafs vitals = MapScene.Player();
        Host.Run(2, 0.5f);
        Assert.False(vitals.dead);
        Assert.Equal(110, vitals.CurHealth);
        Assert.Equal(0, PlayerPrefs.GetInt("ZendeSho"));
    }

    [Fact]
    public void AWatchedAdRevivesOnlyWhenItWasForTheRevive()
    {
        PlayerPrefs.SetString("Zabane Bazi", "English");
        PlayerPrefs.SetInt("roh", 50);
        DeathBtns buttons = StarvingPlayer();
        AdDeath ad = Host.Wire(buttons.gameObject.AddComponent<AdDeath>());
        PlayerHealthStafs vitals = Object.FindObjectOfType<PlayerHealthStafs>();
        Host.Run(26, 0.5f);
        // The button is disabled first, so the assert shows that Request turns it back on and sets
        // the English ready text.
        ad.btn.interactable = false;
        ad.Request();
        Assert.True(ad.btn.interactable);
        Assert.Equal("AD Is Ready to Show", ad.txt.text);

        // Show with the key roh leaves the player dead; only the revive key revives to MaxHealth,
        // hides the death screen, sets AdItem2 to khali and leaves roh at 50.
        ad.Show("roh");
        Assert.True(vitals.dead);
        ad.Show("revive");
        Assert.False(vitals.dead);
        Assert.False(buttons.gameObject.activeSelf);
        Assert.Equal(vitals.MaxHealth, vitals.CurHealth);
        Assert.Equal("khali", PlayerPrefs.GetString("AdItem2"));
        Assert.Equal(50, PlayerPrefs.GetInt("roh"));
    }
}
