/*
 * Tests for crafting tools, clothing, a sprinkler and a generic item. Each craft spends material
 * counts kept in PlayerPrefs and records its result under its own keys. Manager fills every public
 * Sprite[] field of ManageTabrMabar with eight sprites, so any index from 0 to 7 has a sprite to
 * show. Panel creates the "error seda" and "craft seda" audio objects before the crafting panel,
 * so they already exist when it starts. The tests check full crafts, crafts that equip on a second
 * call, and crafts that stop while any material is short, with the counts left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J22CraftingTests : GameTest
{
    /// <summary>The player's held-tool and clothing renderers with eight sprites for each choice.</summary>
    internal static ManageTabrMabar Manager()
    {
        return Make<ManageTabrMabar>(m =>
        {
            // Reflection fills all public Sprite[] fields at once, so a new sprite array on the
            // manager is covered without editing this helper.
            foreach (var f in typeof(ManageTabrMabar).GetFields())
            {
                if (f.FieldType == typeof(Sprite[]))
                {
                    f.SetValue(m, System.Array.ConvertAll(new int[8], i => new Sprite()));
                }
            }
            // The tool button starts hidden and is expected to appear once a tool is equipped.
            m.tabrBtn.SetActive(false);
        });
    }

    static T Panel<T>(System.Action<T> setUp) where T : Component
    {
        new GameObject("error seda").AddComponent<AudioSource>();
        new GameObject("craft seda").AddComponent<AudioSource>();
        return Make(setUp);
    }

    [Fact]
    public void Crafting()
    {
        PlayerPrefs.SetInt("choob", 5);
        PlayerPrefs.SetInt("sang", 3);
        PlayerPrefs.SetInt("barg", 4);
        PlayerPrefs.SetInt("shmsh-tala", 2);
        PlayerPrefs.SetInt("Coin", 100);
        ManageTabrMabar manager = Manager();
        var axe = Panel<Crafting>(c => { c.Tabar = true; c.indexTabr = 2; c.choobNeed = 4; c.sangNeed = 3; c.btn.AddComponent<Image>(); });
        var cloth = Make<ClothCraft>(c => { c.Lebas = true; c.index = 3; c.BargNeed = 4; });
        var sprinkler = Make<CraftSpinkler>(c => { c.Esm = "Spinkler1"; c.TalaNeed = 2; c.coinNeed = 60; c.tik.SetActive(false); });
        var field = Make<spinkler>(s => { s.Name = "Spinkler1"; s.Spinkler = new[] { new GameObject(), new GameObject() }; s.Zaminesh = new[] { new GameObject(), new GameObject() }; });
        Host.Run(1, 0.1f);

        // The axe needs 4 choob and 3 sang. From 5 and 3, crafting leaves 1 and 0 and sets
        // tabarCrafting to 1.
        axe.Craft();
        Assert.Equal(1, PlayerPrefs.GetInt("tabarCrafting"));
        Assert.Equal(1, PlayerPrefs.GetInt("choob"));
        Assert.Equal(0, PlayerPrefs.GetInt("sang"));
        Assert.Same(axe.Gerdi, axe.btn.GetComponent<Image>().sprite);
        // things is checked with == null because Unity's equality operator treats a destroyed
        // object as null.
        Assert.True(axe.things == null);
        Assert.False(manager.tabrBtn.activeSelf);
        // A second Craft on the crafted axe equips it: tabar becomes index 2, the tick moves under
        // the button, and the manager shows TabrUp[2] with its button active.
        axe.Craft();
        Assert.Equal(2, PlayerPrefs.GetInt("tabar"));
        Assert.Same(axe.btn.transform, axe.Tik.transform.parent);
        Assert.True(manager.tabrBtn.activeSelf);
        Assert.Same(manager.TabrUp[2], manager.Tabar.sprite);

        // The cloth also takes two Craft calls, with a frame between them. Afterwards the 4 barg
        // are spent and lebas holds index 3.
        cloth.Craft();
        Host.Run(1, 0.1f);
        cloth.Craft();
        Assert.Equal(0, PlayerPrefs.GetInt("barg"));
        Assert.Equal(3, PlayerPrefs.GetInt("lebas"));
        Assert.Same(cloth.Gerdi, cloth.btnSprite.sprite);
        Assert.Same(manager.lebasUp[3], manager.Lebas.sprite);

        // The sprinkler spends 60 of the 100 coins and both shmsh-tala. It then shows the matching
        // field's second sprinkler and hides its first Zaminesh.
        sprinkler.Craft();
        Host.Run(1, 0.1f);
        Assert.Equal(40, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("shmsh-tala"));
        Assert.True(sprinkler.tik.activeSelf);
        Assert.True(field.Spinkler[1].activeSelf);
        Assert.False(field.Zaminesh[0].activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void BoyCraftSpendsEveryMaterialOrNone()
    {
        PlayerPrefs.SetInt("choob", 3);
        PlayerPrefs.SetInt("sang", 1);
        var craft = Make<BoyCraft>(b =>
        {
            b.itemName = "boat";
            b.esmItemLazem = new[] { "choob", "sang" };
            b.tedadItemLazem = new[] { 3, 2 };
            b.curItems = new int[2];
            b.tedadText = new[] { new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>() };
            b.Tik.SetActive(false);
        });
        Host.Run(1, 0.1f);
        // choob 3 meets its need of 3 but sang 1 is short of 2. BUY spends nothing and turns the
        // second count red.
        craft.BUY();
        Assert.Equal(3, PlayerPrefs.GetInt("choob"));
        Assert.Equal(Color.red, craft.tedadText[1].color);

        // With sang raised to 2 and a frame to refresh the counts, BUY spends both to 0, records
        // one boat, shows the tick and hides the button.
        PlayerPrefs.SetInt("sang", 2);
        Host.Run(1, 0.1f);
        craft.BUY();
        Host.Run(1, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("choob"));
        Assert.Equal(0, PlayerPrefs.GetInt("sang"));
        Assert.Equal(1, PlayerPrefs.GetInt("boat"));
        Assert.True(craft.Tik.activeSelf);
        Assert.False(craft.Btn.activeSelf);
    }

    [Fact]
    public void AShortMaterialCraftsNothing()
    {
        // choob meets 4, but AhnNeed and PashmNeed are 1 and their keys are unset.
        // PlayerPrefs.GetInt reads an unset key as 0.
        PlayerPrefs.SetInt("choob", 4);
        Manager();
        var pick = Panel<Crafting>(c => { c.Kolang = true; c.indexTabr = 1; c.choobNeed = 4; c.AhnNeed = 1; c.btn.AddComponent<Image>(); });
        var shoes = Make<ClothCraft>(c => { c.Kafsh = true; c.PashmNeed = 1; });
        Host.Run(1, 0.1f);
        pick.Craft();
        shoes.Craft();
        Assert.Equal(0, PlayerPrefs.GetInt("kolangCrafting"));
        Assert.Equal(0, PlayerPrefs.GetInt("kafshClothCraft"));
        Assert.Equal(4, PlayerPrefs.GetInt("choob"));
        // The failed crafts play the error sound, and the pick's things remain.
        Assert.True(GameObject.Find("error seda").GetComponent<AudioSource>().isPlaying);
        Assert.True(pick.things != null);
    }
}
