/*
 * Tests the crafting and inventory UI, a set of status panels driven by PlayerPrefs, the roh
 * counter and a trigger prompt. Each test builds components with Make, steps frames with Host.Run,
 * then checks GameObject activity, colours, text and PlayerPrefs. Scripts share state only through
 * shared objects and PlayerPrefs keys such as "itemSelected". That makes the order of steps
 * matter: each value is written before the frame in which a panel reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J50MenusAndInventoryPanelsTests : GameTest
{
    [Fact]
    public void MenusAndInventoryPanels()
    {
        // The player gets a CapsuleCollider2D so that opening the craft menu has a collider to
        // switch off, and closing it has one to switch back on.
        Player player = Make<Player>(p => p.gameObject.AddComponent<CapsuleCollider2D>());
        var open = Make<OpenCraft>(o => o.stop = o.invis = true);
        var food = Make<CheckFoodChiz>();
        var selection = Make<selectItems>();
        var tab = Make<changecraft>(c =>
        {
            c.gameObject.AddComponent<Image>();
            c.invetory = c.ChangeColor = true;
            c.CloseChz = new[] { new GameObject("tools"), new GameObject("seeds") };
            c.Btns = new[] { new GameObject("b").AddComponent<Image>() };
            c.Btns[0].color = Color.yellow;
            c.OpenChz.SetActive(false);
        });
        var swap = Make<changeInInvent>(c => { c.invetory = true; c.vast.transform.position = new Vector3(1, 2, 0); });
        // One 0.1-second frame lets every script made above run its start-up, after which FoodChiz
        // is expected to be showing.
        Host.Run(1, 0.1f);
        Assert.True(food.FoodChiz.activeSelf);

        open.OpenAndClose(true);
        Assert.True(open.CraftMenu.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(player.GetComponent<CapsuleCollider2D>().enabled);
        PlayerPrefs.SetString("itemSelected", "Apple");
        // FoodSlot is hidden and an item is marked as selected before the tab change. The change
        // is then expected to clear "itemSelected", turn Doresh off and hide FoodChiz.
        food.FoodSlot.SetActive(false);
        tab.Changes();
        Assert.True(tab.OpenChz.activeSelf);
        Assert.False(tab.CloseChz[0].activeSelf || tab.CloseChz[1].activeSelf);
        // The tab's own Image ends up yellow, while the single button in Btns, yellow beforehand,
        // is reset to white.
        Assert.Equal(Color.yellow, tab.GetComponent<Image>().color);
        Assert.Equal(Color.white, tab.Btns[0].color);
        Assert.False(selection.Doresh.enabled);
        Assert.Equal("", PlayerPrefs.GetString("itemSelected"));
        Assert.False(food.FoodChiz.activeSelf);

        // Doresh and "itemSelected" are set again so the swap can be seen clearing them a second
        // time.
        selection.Doresh.enabled = true;
        PlayerPrefs.SetString("itemSelected", "Apple");
        swap.Changes();
        // OpenChz is expected at vast's position, which was set to (1, 2, 0) during setup, and
        // CloseChz at baql's position.
        Assert.Equal(new Vector3(1, 2, 0), swap.OpenChz.transform.position);
        Assert.Equal(swap.baql.transform.position, swap.CloseChz.transform.position);
        Assert.False(selection.Doresh.enabled);
        Assert.Equal("", PlayerPrefs.GetString("itemSelected"));

        open.OpenAndClose(false);
        Assert.False(open.CraftMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(player.GetComponent<CapsuleCollider2D>().enabled);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void SmallPanelsShowTheSavedState()
    {
        // The saved counts here are 3 for "Kalam", 1 for "tedad-ahn" and 1 for "Irad". "Nist",
        // "Hemayat" and "hint" are left unset.
        PlayerPrefs.SetInt("Kalam", 3);
        PlayerPrefs.SetInt("tedad-ahn", 1);
        PlayerPrefs.SetInt("Irad", 1);
        var head = Make<CheckHead>(c => { c.esm = "Kalam"; c.tedadNeed = 4; });
        var zin = Make<CheckZin>(c =>
        {
            c.gameObject.AddComponent<Button>();
            new GameObject("icon").AddComponent<Image>().transform.SetParent(c.transform);
        });
        var jars = Make<AbdooniCheck>(c =>
        {
            c.esm = "Kalam";
            c.Abdooni = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                (c.Abdooni[i] = new GameObject("jar" + i)).SetActive(false);
            }
        });
        var count = Make<ShowYakhchalItem>(c => { c.gameObject.AddComponent<Text>(); c.esmesh = "Kalam"; });
        var forge = Make<OnoOffKoore>(c => c.gameObject.AddComponent<SpriteRenderer>());
        var tech = Make<OnOffKooreTech>();
        var guard = Make<CheckHemayat>(c => c.Esm = "Hemayat");
        var plans = Make<CheckBluePrint>(c =>
        {
            c.Esms = new[] { "Irad", "Nist" };
            c.Items = new[] { new GameObject("i0"), new GameObject("i1") };
            c.BpItms = new[] { new GameObject("p0"), new GameObject("p1") };
        });
        var tip = Make<hint>(c => c.Txt.SetActive(false));
        Host.Run(1, 0.1f);
        // With 3 saved against a tedadNeed of 4, the head object is switched off. For the jars,
        // the same 3 means indexes 0 to 2 are on and index 3 stays off.
        Assert.False(head.gameObject.activeSelf);
        Assert.False(zin.GetComponent<Button>().interactable);
        Assert.Equal(Color.gray, zin.transform.GetChild(0).GetComponent<Image>().color);
        Assert.True(jars.Abdooni[2].activeSelf);
        Assert.False(jars.Abdooni[3].activeSelf);
        Assert.Equal("3", count.GetComponent<Text>().text);
        Assert.Same(forge.KoreOn, forge.GetComponent<SpriteRenderer>().sprite);
        Assert.True(forge.Noor.activeSelf);
        Assert.True(tech.KoreOff.activeSelf);
        Assert.False(tech.KoreOn.activeSelf);
        // Comparing with null uses Unity's overloaded equality, so this passes once CheckHemayat
        // has destroyed itself because no "Hemayat" value is saved.
        Assert.True(guard == null);
        // Items and BpItms pair by index with Esms. The saved "Irad" shows Items[0] and hides
        // BpItms[0]; the unsaved "Nist" does the opposite.
        Assert.True(plans.Items[0].activeSelf && plans.BpItms[1].activeSelf);
        Assert.False(plans.BpItms[0].activeSelf || plans.Items[1].activeSelf);
        Assert.True(tip.Txt.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("hint"));

        // Setting "tedad-ahn" to 0 gives the forge its off sprite and hides Noor. A "Tedad-Irad-T"
        // of 2 turns the tech forge on within the next frame.
        PlayerPrefs.SetInt("tedad-ahn", 0);
        PlayerPrefs.SetInt("Tedad-Irad-T", 2);
        // The "hint" flag is now 1, so a second hint is expected to destroy itself.
        var again = Make<hint>();
        Host.Run(1, 0.1f);
        Assert.Same(forge.KoreOff, forge.GetComponent<SpriteRenderer>().sprite);
        Assert.False(forge.Noor.activeSelf);
        Assert.True(tech.KoreOn.activeSelf);
        Assert.True(again == null);
    }

    [Fact]
    public void SpiritCounterShowsTheSavedRoh()
    {
        PlayerPrefs.SetInt("roh", 3);
        var counter = Make<TedadShow>(c => c.gameObject.AddComponent<Text>());
        Host.Run(1, 0.1f);
        Assert.Equal("3", counter.GetComponent<Text>().text);
        // The counter re-reads "roh" on later frames, not just at start.
        PlayerPrefs.SetInt("roh", 2);
        Host.Run(1, 0.1f);
        Assert.Equal("2", counter.GetComponent<Text>().text);
    }

    [Fact]
    public void PromptsShowOnlyWhileThePlayerIsInside()
    {
        JoyStick2 joy = new GameObject("Joy").AddComponent<JoyStick2>();
        var fade = Make<BTNfade>(f => Host.Wire(f.gameObject.AddComponent<BtnColide>()).btn.SetActive(false));
        var near = fade.GetComponent<BtnColide>();
        // The collider must be tagged "Player". SendMessage delivers the trigger calls directly,
        // without a physics step.
        Collider2D player = new GameObject("Player") { tag = "Player" }.AddComponent<CapsuleCollider2D>();
        Assert.False(fade.btnn.enabled);
        fade.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.True(fade.btnn.enabled && fade.Anim.GetBool("fade"));
        Assert.True(near.btn.activeSelf);
        fade.gameObject.SendMessage("OnTriggerExit2D", player);
        Assert.False(fade.btnn.enabled || fade.Anim.GetBool("fade"));
        Assert.False(near.btn.activeSelf);
        // Once Riding is set on the JoyStick2, entering no longer enables btnn.
        joy.Riding = true;
        fade.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.False(fade.btnn.enabled);
    }
}
