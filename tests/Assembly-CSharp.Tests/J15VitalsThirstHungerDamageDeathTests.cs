/*
 * Runs the player's vitals over simulated time. SavedPlayer seeds the saved stats, Host.Run
 * advances 0.5 s steps, and the asserts read both the live fields and the values written to
 * PlayerPrefs. HitSound returns the AudioSource behind hitSFX, so a test can stop it and then see
 * whether a later hit plays it again.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J15VitalsThirstHungerDamageDeathTests : GameTest
{
    internal static AudioSource HitSound(PlayerHealthStafs vitals)
    {
        return vitals.hitSFX.GetComponent<PlaySound>().Seda;
    }

    [Fact]
    public void VitalsThirstHungerDamageDeath()
    {
        PlayerHealthStafs vitals = SavedPlayer(100, 1, 40, 0);
        var energy = Make<showEnergy>(e => e.gameObject.AddComponent<Image>());
        var fridge = Make<StatsYakhchal>(s =>
        {
            foreach (Text t in new[] { s.FoodTxt, s.WaterTxt, s.HealTxt, s.EnergyTxt })
            {
                t.transform.SetParent(new GameObject("icon").AddComponent<Image>().transform);
            }
        });

        // 42 steps of 0.5 s is 21 s: water is used up and thirst has taken 5 health, playing the
        // hit sound.
        Host.Run(42, 0.5f);
        Assert.Equal(0, vitals.CurWater);
        Assert.Equal(95, vitals.CurHealth);
        Assert.True(HitSound(vitals).isPlaying);
        // Another 3 s takes 5 more, and the saved CurHealth is 90.
        Host.Run(6, 0.5f);
        Assert.Equal(90, PlayerPrefs.GetFloat("CurHealth"));
        // With food also at 0, 3.5 s takes 9 more, from 90 to 81.
        vitals.CurFood = 0;
        Host.Run(7, 0.5f);
        Assert.Equal(81, vitals.CurHealth);
        Assert.Equal("81/100", fridge.HealTxt.text);
        // Empty stats show in red in both the fridge and the energy readouts, and energy 0 shows
        // khaste.
        Assert.Equal(Color.red, fridge.WaterTxt.color);
        Assert.Equal("0/80", vitals.FoodTxt.text);
        Assert.Equal("0", energy.txt.text);
        Assert.Equal(Color.red, energy.txt.color);
        Assert.True(vitals.khaste.activeSelf);

        // With ShildSkill 2, a 30 hit costs only 24 (81 to 57), plays the hit sound and shows the
        // first zakhm.
        PlayerPrefs.SetInt("ShildSkill", 2);
        HitSound(vitals).Stop();
        vitals.TakeDamage(30);
        Assert.Equal(57, vitals.CurHealth);
        Assert.True(HitSound(vitals).isPlaying);
        Assert.True(vitals.zakhm[0].activeSelf);
        // The 100 hit kills at once and turns off the body collider, but the death screen only
        // shows after 2 s more.
        vitals.TakeDamage(100);
        Assert.True(vitals.dead);
        Assert.False(vitals.GetComponent<CapsuleCollider2D>().enabled);
        Assert.False(vitals.DeathScreen.activeSelf);
        Host.Run(4, 0.5f);
        Assert.True(vitals.DeathScreen.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetFloat("CurHealth"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void PoisonHurtsEachSecondWithoutStackingUntilDeath()
    {
        PlayerHealthStafs vitals = SavedPlayer(55, 80, 80, 90);
        var poison = Make<poisnActive>();
        Host.Run(1, 0.5f);
        Collider2D body = vitals.GetComponent<CapsuleCollider2D>();
        // The poison trigger fires twice, yet health drops only 5 (55 to 50), so a second entry
        // does not stack.
        poison.gameObject.SendMessage("OnTriggerEnter2D", body);
        poison.gameObject.SendMessage("OnTriggerEnter2D", body);
        Assert.Equal(50, vitals.CurHealth);
        Assert.True(vitals.PosnIcon.activeSelf);

        // 8 s takes 40 more at 5 a second, down to 10; 4 s more reaches 0, kills the player, shows
        // the death screen and hides PosnIcon.
        Host.Run(16, 0.5f);
        Assert.Equal(10, vitals.CurHealth);
        Assert.False(vitals.dead);
        Host.Run(8, 0.5f);
        Assert.Equal(0, vitals.CurHealth);
        Assert.True(vitals.dead);
        Assert.True(vitals.DeathScreen.activeSelf);
        Assert.False(vitals.PosnIcon.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ADeathSavedOnAnEarlierDayIsKeptOnReload()
    {
        PlayerPrefs.SetInt("Day", 2);
        // With Day 2 and a saved health of 0, the player loads dead, water stays at its saved 10
        // and the death screen shows.
        PlayerHealthStafs vitals = SavedPlayer(0, 10, 10, 10);
        Host.Run(5, 0.5f);
        Assert.True(vitals.dead);
        Assert.Equal(10, vitals.CurWater);
        Assert.True(vitals.DeathScreen.activeSelf);
    }
}
