/*
 * Checks the look pickers for hair colour, hat, wound, body colour, base and snowman colours, skin
 * and snow. Each picker reads its saved index from PlayerPrefs at start, applies it, and saves
 * again on every swap or select. Colors is shared, so index 0 is red, 1 green and 2 black.
 */
using UnityEngine;
using Xunit;

public class J49CharacterLooksTests : GameTest
{
    static readonly Color[] Colors = { Color.red, Color.green, Color.black };

    [Fact]
    public void CharacterLooks()
    {
        // Saved index 2 starts the hair black. The hat and wound start at index 0, and Numbers
        // shows the index plus one.
        PlayerPrefs.SetInt("RangMo", 2);
        var hair = Make<changeColor>(c => { c.colors = Colors; c.save = "RangMo"; c.menu = true; });
        var hat = Make<ChangeThings>(t => { t.options = MapScene.Sprites("Look", 2); t.save = "Kolah"; t.menu = true; });
        var wound = Make<ZakhmSelect>(z =>
        {
            z.zakhms = new[] { new GameObject("z0"), new GameObject("z1"), new GameObject("z2") };
            z.save = "Zakhm";
            z.menu = true;
        });
        Host.Run(1, 0.1f);
        Assert.Equal(Color.black, hair.part.color);
        Assert.Same(hat.options[0], hat.Part.sprite);
        Assert.Equal("1", hat.Numbers.text);
        Assert.True(wound.zakhms[0].activeSelf);
        Assert.False(wound.zakhms[1].activeSelf);

        // Steps past either end wrap around. Forward from hair 2 gives 0 (red). Back from hat 0
        // with 2 options gives 1, shown as "2". Back from wound 0 with 3 objects gives 2, shown as
        // "3", and only that object is shown.
        hair.SwapFrwrd();
        hat.SwapBack();
        wound.SwapBack();
        Host.Run(2, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("RangMo"));
        Assert.Equal(Color.red, hair.gerdi.color);
        Assert.Equal(1, PlayerPrefs.GetInt("Kolah"));
        Assert.Same(hat.options[1], hat.Part.sprite);
        Assert.Equal("2", hat.Numbers.text);
        Assert.Equal(2, PlayerPrefs.GetInt("Zakhm"));
        Assert.Equal("3", wound.Numbers.text);
        Assert.True(wound.zakhms[2].activeSelf);
        Assert.False(wound.zakhms[0].activeSelf);

        // Each swap undoes the one before: hair back to 2 (black), hat forward to 0, and wound
        // forward from 2 wraps to 0.
        hair.SwapBack();
        hat.SwapFrwrd();
        wound.SwapFrwrd();
        Host.Run(1, 0.1f);
        Assert.Equal(Color.black, hair.part.color);
        Assert.Equal(0, PlayerPrefs.GetInt("Kolah"));
        Assert.Equal(0, PlayerPrefs.GetInt("Zakhm"));
        // Select jumps straight to an index and saves it the same way a swap does.
        hair.Select(1);
        hat.Select(1);
        Host.Run(1, 0.1f);
        Assert.Equal(Color.green, hair.part.color);
        Assert.Equal(1, PlayerPrefs.GetInt("Kolah"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void BodyColourReachesEveryPartAndTheFirstCostumeShowsNone()
    {
        // A body colour goes to the main part and to every extra renderer, so all five turn green.
        PlayerPrefs.SetInt("RangBadan", 1);
        var body = Make<changeColor>(c =>
        {
            c.colors = Colors;
            c.save = "RangBadan";
            c.badan = true;
            c.OtherPart = new SpriteRenderer[5];
            for (int i = 0; i < 5; i++)
            {
                c.OtherPart[i] = new GameObject("p" + i).AddComponent<SpriteRenderer>();
            }
        });
        // With Zinmenu set, the first option shows the none sprite in the menu with an empty
        // number. The next option shows its own sprite.
        var zin = Make<ChangeThings>(t => { t.options = MapScene.Sprites("Look", 2); t.save = "Zin"; t.menu = t.Zinmenu = true; });
        Host.Run(1, 0.1f);
        Assert.Equal(Color.green, body.part.color);
        Assert.All(body.OtherPart, p => Assert.Equal(Color.green, p.color));
        Assert.Same(zin.options[0], zin.Part.sprite);
        Assert.Same(zin.none, zin.ZinSpriteMenu.sprite);
        Assert.Equal("", zin.Numbers.text);
        zin.SwapFrwrd();
        Host.Run(1, 0.1f);
        Assert.Same(zin.options[1], zin.ZinSpriteMenu.sprite);
    }

    [Fact]
    public void BaseAndSnowmanColoursComeBackSaved()
    {
        // Keys combine the ice prefix with BaseName, so "A" reads BaseColor-iceA. No door key is
        // saved, so the doors start at index 0 (red).
        PlayerPrefs.SetInt("BaseColor-iceA", 1);
        PlayerPrefs.SetInt("SnowManColor", 1);
        var home = Make<BaseColor>(b =>
        {
            b.BaseName = "A";
            b.colors = Colors;
            b.baseParts = new[] { new GameObject("wall").AddComponent<SpriteRenderer>() };
            b.doors = new[] { new GameObject("door").AddComponent<SpriteRenderer>() };
        });
        var snowman = Make<SnowManColor>(s =>
        {
            s.Rang = Colors;
            s.Btns = new[] { new GameObject("b0").transform, new GameObject("b1").transform, new GameObject("b2").transform };
            for (int i = 0; i < 3; i++)
            {
                s.Btns[i].position = new Vector3(i, 0, 0);
            }
        });
        Host.Run(1, 0.1f);
        Assert.Equal(Color.green, home.baseParts[0].color);
        Assert.Equal(Color.red, home.doors[0].color);
        Assert.Equal(Color.green, snowman.shal.color);
        // The dor marker sits on the button of the saved index, so button 1 at x 1, and it follows
        // a selection to x 2.
        Assert.Equal(1f, snowman.dor.transform.position.x);

        // Change(false) directs the next selection at the doors, so only the door colour and
        // DoorColor-iceA change.
        home.Change(false);
        home.selectColor(2);
        snowman.SelectColor(2);
        Assert.Equal(Color.black, home.doors[0].color);
        Assert.Equal(Color.green, home.baseParts[0].color);
        Assert.Equal(2, PlayerPrefs.GetInt("DoorColor-iceA"));
        Assert.Equal(1, PlayerPrefs.GetInt("BaseColor-iceA"));
        Assert.Equal(Color.black, snowman.Kola.color);
        Assert.Equal(2f, snowman.dor.transform.position.x);
        Assert.Equal(2, PlayerPrefs.GetInt("SnowManColor"));
    }

    [Fact]
    public void SkinSnowAndCopiedColourApply()
    {
        PlayerPrefs.SetInt("ZaminMiveKhor", 1);
        var skin = Make<randomSkin>(s =>
        {
            // adad 1 picks index 1 from each sprite list and from Rangs, which is why Pelk turns
            // green.
            s.adad = 1;
            s.SarS = MapScene.Sprites("Look", 2);
            s.badnS = MapScene.Sprites("Look", 2);
            s.das1S = MapScene.Sprites("Look", 2);
            s.pa1S = MapScene.Sprites("Look", 2);
            s.pelka = MapScene.Sprites("Look", 2);
            s.Rangs = Colors;
            s.Chshm = s.pelk = true;
        });
        var snow = Make<SnowShow>();
        var copy = Make<colorEquls>(c => c.gameObject.AddComponent<SpriteRenderer>());
        // The copy takes its colour from Sample's renderer, so setting magenta after creation
        // still shows on the copy.
        copy.Sample.AddComponent<SpriteRenderer>().color = Color.magenta;
        Host.Run(1, 0.1f);
        Assert.Same(skin.SarS[1], skin.sar.sprite);
        Assert.Same(skin.badnS[1], skin.badn.sprite);
        Assert.Same(skin.das1S[1], skin.das2.sprite);
        Assert.Same(skin.pa1S[1], skin.pa2.sprite);
        Assert.Same(skin.pelka[1], skin.Pelk.sprite);
        Assert.Equal(Color.green, skin.Pelk.color);
        Assert.True(snow.Snow.activeSelf);
        Assert.Equal(Color.magenta, copy.GetComponent<SpriteRenderer>().color);
        // Snow follows ZaminMiveKhor on each step, so clearing the key hides it after one more
        // run.
        PlayerPrefs.SetInt("ZaminMiveKhor", 0);
        Host.Run(1, 0.1f);
        Assert.False(snow.Snow.activeSelf);
    }
}
