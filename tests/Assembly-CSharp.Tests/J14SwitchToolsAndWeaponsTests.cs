/*
 * Checks the outfit manager and the weapon buttons. Saved PlayerPrefs levels choose which sprite
 * from each upgrade array is shown, and the player's tool and weapon methods switch which held and
 * carried objects are active. The reflection setup fills every public Sprite[] field with three
 * sprites and hides every GameObject field, so the asserts see only what start-up turns on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J14SwitchToolsAndWeaponsTests : GameTest
{
    [Fact]
    public void SwitchToolsAndWeapons()
    {
        PlayerPrefs.SetInt("tabar", 2);
        PlayerPrefs.SetInt("Gun", 1);
        ManageTabrMabar outfit = Make<ManageTabrMabar>(m =>
        {
            // Type.GetFields() returns public fields only, so non-public state keeps its built
            // values.
            foreach (var field in typeof(ManageTabrMabar).GetFields())
            {
                if (field.FieldType == typeof(Sprite[]))
                {
                    field.SetValue(m, new[] { new Sprite(), new Sprite(), new Sprite() });
                }
                (field.GetValue(m) as GameObject)?.SetActive(false);
            }
        });
        var button = Make<CheckBtnTbrMabr>(c => c.gameObject.AddComponent<Image>());
        var shown = Make<displayWeapon>(d => { d.gameObject.AddComponent<SpriteRenderer>(); d.esm = "tabar"; });
        // Sharing TabrUp lets the assert compare displayWeapon's chosen sprite against index 2,
        // the saved tabar level.
        shown.sprites = outfit.TabrUp;
        Player player = ArmedPlayer.Make();
        Host.Run(1, 0.1f);
        // With tabar 2 and Gun 1 saved, those buttons show; KolngBtn, which has no saved level
        // here, stays hidden.
        Assert.True(outfit.tabrBtn.activeSelf && outfit.GunBtn.activeSelf && !outfit.KolngBtn.activeSelf);
        Assert.Same(outfit.TabrUp[2], outfit.Tabar.sprite);
        Assert.Same(outfit.TabrUp[2], outfit.JaTabar.sprite);
        Assert.Same(outfit.GunUp[1], outfit.JaGun.sprite);
        Assert.Same(outfit.TabrUp[2], shown.GetComponent<SpriteRenderer>().sprite);

        player.tabarBTN();
        button.CheckSpriteBtn();
        Assert.True(player.TabarG.activeSelf && !player.JaTabar.activeSelf);
        Assert.Same(button.Tabr, button.GetComponent<Image>().sprite);
        player.kolangBTN();
        button.CheckSpriteBtn();
        // kolangBTN turns Tabar off and Kolang on, and puts the tabar object back to JaTabar.
        Assert.True(player.Kolang && !player.Tabar && player.KolangG.activeSelf && player.JaTabar.activeSelf);
        Assert.Same(button.Kolang, button.GetComponent<Image>().sprite);
        player.selahBTN();
        // The second selahBTN call turns it back off, and the button falls back to the fist
        // sprite.
        player.selahBTN();
        button.CheckSpriteBtn();
        Assert.False(player.Selah || player.SelahG.activeSelf);
        Assert.Same(button.fist, button.GetComponent<Image>().sprite);
        player.selahBTN();
        // After selahBTN turns it on again, AllGHalaf hides the held object and shows JaSelah.
        player.AllGHalaf();
        Assert.False(player.Selah || player.SelahG.activeSelf);
        Assert.True(player.JaSelah.activeSelf);
    }

    [Fact]
    public void AnArmbandSavedPastTheLastShowsTheLastInEitherMode()
    {
        foreach (bool custom in new[] { false, true })
        {
            Host.NewScene("Map");
            // A saved 9 is expected to be clamped to 7, both for the sprite shown and for the
            // value written back, whether Custom is false or true.
            PlayerPrefs.SetInt("BazoBand", 9);
            ManageTabrMabar outfit = J22CraftingTests.Manager();
            outfit.Custom = custom;
            Host.Run(1, 0.1f);
            Assert.Same(outfit.BazoBandUp[7], outfit.BazoBand.sprite);
            Assert.Equal(7, PlayerPrefs.GetInt("BazoBand"));
        }
    }
}
