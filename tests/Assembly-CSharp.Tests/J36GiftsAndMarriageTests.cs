/*
 * Drives the gift menu, the marriage flow and an ad-unlocked reward through scripted scenes, then
 * checks the PlayerPrefs values and object states each step leaves behind. Menu builds the giver
 * and a shared dialog, and Slot adds gift buttons that point at that dialog. Each test seeds
 * PlayerPrefs, runs frames through Host, and then calls the same public methods a button press
 * would. The first test carries state across scene changes, so its later asserts depend on the
 * prefs that earlier gifts wrote.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J36GiftsAndMarriageTests : GameTest
{
    /// <summary>
    /// Menu sets this and Slot reads it, so Menu has to run before any Slot call in a scene;
    /// otherwise a slot's DialogCod would point at the previous scene's dialog, or at null before
    /// the first Menu.
    /// </summary>
    GiftDialog dialog;
    GiveGift giver;

    /// <summary>Angela's gift menu: the giver, its hidden answer box and one slot per gift.</summary>
    void Menu()
    {
        var box = new GameObject("DialogBox");
        box.SetActive(false);
        dialog = Host.Wire(box.AddComponent<GiftDialog>());
        // Indexes 0, 1 and 2 of these lines match the slot line numbers used below: the flower
        // uses 1 and the ring uses 2.
        dialog.Dialog = new[] { "Thanks", "Roses!", "Yes!" };
        giver = Make<GiveGift>(g =>
        {
            g.esmNPC = "Angela Gift";
            // There are three particle objects, so slot line numbers 0 to 2 each have a matching
            // entry.
            g.Partcle = new[] { new GameObject("p0"), new GameObject("p1"), new GameObject("p2") };
            g.DialogBox = box;
            g.Fade.SetActive(false);
            g.Aroosi.SetActive(false);
            g.Aroos.SetActive(false);
        });
    }

    /// <summary>
    /// line feeds both the particle index (AddPrtcl) and the dialog index (DialogAdad). A need
    /// above zero sets Qofl and stores the need in Chqad, while the default 0 leaves the slot
    /// unlocked.
    /// </summary>
    GiftSelect Slot(string esm, float heart, int line, float need = 0f)
    {
        return Make<GiftSelect>(s =>
        {
            s.Esm = esm;
            s.EsmSabesh = "Angela Gift";
            s.Qalb = heart;
            s.AddPrtcl = line;
            s.DialogAdad = line;
            s.DialogCod = dialog;
            s.Qofl = need > 0f;
            s.Chqad = need;
            s.gameObject.AddComponent<Button>();
            // Child 0 carries the Image that the locked-gift test reads back as black.
            new GameObject("Ax").AddComponent<Image>().transform.SetParent(s.transform);
        });
    }

    [Fact]
    public void GiftsAndMarriage()
    {
        PlayerPrefs.SetInt("Day", 3);
        PlayerPrefs.SetInt("Gol", 2);
        PlayerPrefs.SetInt("Ez Ring", 1);
        PlayerPrefs.SetInt("NextHome", 5);
        PlayerPrefs.SetInt("Home", 6);
        // Starting value for the sum checked below: 0.5 plus the flower's 0.25 plus 0.125 from
        // DastbandHeart gives 0.875, the value asserted after one gift.
        PlayerPrefs.SetFloat("Angela Gift", 0.5f);
        PlayerPrefs.SetFloat("DastbandHeart", 0.125f);
        Menu();
        GiftSelect flower = Slot("Gol", 0.25f, 1);
        Host.Run(1, 0.1f);
        flower.Select();
        giver.GiveIt();
        // Gol starts at 2, so giving one flower leaves 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Gol"));
        Assert.Equal(0.875f, PlayerPrefs.GetFloat("Angela Gift"));
        Assert.Equal("Roses!", dialog.Txt.text);
        Assert.True(giver.Partcle[1].activeSelf);
        Assert.False(giver.BTN.activeSelf || giver.MENU.activeSelf);

        PlayerPrefs.SetInt("Day", 4);
        Host.NewScene("Map");
        Menu();
        GiftSelect ring = Slot("Ez Ring", 0.25f, 2, 0.8f);
        Host.Run(1, 0.1f);
        Assert.False(ring.QalbNeed.activeSelf);
        ring.Select();
        giver.GiveIt();
        // 0.875 + 0.25 would be 1.125, so the expected 1 means the value stops at 1.
        Assert.Equal(1f, PlayerPrefs.GetFloat("Angela Gift"));
        Assert.Equal("Yes!", dialog.Txt.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Angela Gift Ezd"));
        Assert.True(giver.Fade.activeSelf);
        // In this test, 41 frames of 0.1 s (about 4.1 s) are enough for the fade to finish, the
        // camera to hide and both wedding objects to show.
        Host.Run(41, 0.1f);
        Assert.False(giver.Camera.activeSelf);
        Assert.True(giver.Aroosi.activeSelf && giver.Aroos.activeSelf);

        Host.NewScene("Kolbe lvl6");
        Menu();
        // outside starts with Adm hidden and inside sets KhoneBbash; with the marriage pref saved,
        // the first is expected to turn on and the second to stay off.
        var outside = Make<IfEzdevaj>(i => { i.Esm = "Angela Gift Ezd"; i.Adm.SetActive(false); });
        var inside = Make<IfEzdevaj>(i => { i.Esm = "Angela Gift Ezd"; i.KhoneBbash = true; });
        var door = Make<AfterEzdKhone>(a => a.doorHome = new GameObject("Door").AddComponent<DoorHome>());
        var hearts = Make<Qlab>(q => { q.Esm = "Angela Gift"; q.gameObject.AddComponent<Text>(); });
        var bar = Make<HeartBar>(b => { b.Esm = "Angela Gift"; b.gameObject.AddComponent<Image>().fillAmount = 0f; });
        Host.Run(1, 0.1f);
        Assert.False(giver.Ring.activeSelf || giver.BTN.activeSelf);
        // A saved value of 1 is expected to show as "10" and to fill the bar completely.
        Assert.Equal("10", hearts.GetComponent<Text>().text);
        Assert.Equal(1f, bar.GetComponent<Image>().fillAmount);
        Assert.True(outside.Adm.activeSelf);
        Assert.False(inside.Adm.activeSelf);
        Assert.Equal("Kolbe lvl5", door.doorHome.lvlName);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LockedAndMissingGiftsCannotBeGiven()
    {
        PlayerPrefs.SetInt("Day", 3);
        PlayerPrefs.SetInt("Ez Ring", 1);
        PlayerPrefs.SetInt("Gardanband", 1);
        PlayerPrefs.SetInt("NextHome", 4);
        PlayerPrefs.SetFloat("Angela Gift", 0.9f);
        Menu();
        // The ring needs 0.8 and the saved 0.9 is above that, yet the ring is expected to stay
        // disabled with QalbNeed shown; here NextHome is 4, not 5 as in the first test.
        GiftSelect ring = Slot("Ez Ring", 0.25f, 2, 0.8f);
        GiftSelect necklace = Slot("Gardanband", 0.25f, 0, 0.95f);
        // Gol was never set, so the flower has no stock: its button is disabled and its icon turns
        // black.
        GiftSelect flower = Slot("Gol", 0.25f, 1);
        Host.Run(1, 0.1f);
        Assert.False(ring.GetComponent<Button>().interactable);
        Assert.True(ring.QalbNeed.activeSelf);
        Assert.False(necklace.GetComponent<Button>().interactable);
        Assert.False(flower.GetComponent<Button>().interactable);
        Assert.Equal(Color.black, flower.transform.GetChild(0).GetComponent<Image>().color);

        // Giving a disabled gift must change nothing: the value stays 0.9 and BTN stays visible.
        flower.Select();
        giver.GiveIt();
        Assert.Equal(0.9f, PlayerPrefs.GetFloat("Angela Gift"));
        Assert.True(giver.BTN.activeSelf);
    }

    [Fact]
    public void AnAdUnlocksThePetCollar()
    {
        var ad = Make<AdQlade>(a =>
        {
            a.qladeName = new[] { "Qlade Sag", "Qlade Gorbe" };
            a.btn = new[] { new GameObject("AdBtn").AddComponent<Image>() };
            a.btn[0].color = Color.grey;
        });
        var check = Make<checkQlade>(c => c.esm = "Qlade Gorbe");
        Host.Run(1, 0.1f);
        // Request turns the grey ad button white. Show(1) then writes 1 to qladeName[1] only,
        // leaving index 0 at 0, and the checkQlade watching that name hides its ad button.
        ad.Request();
        Assert.Equal(Color.white, ad.btn[0].color);
        ad.Show(1);
        Host.Run(1, 0.1f);
        Assert.Equal(1f, PlayerPrefs.GetFloat("Qlade Gorbe"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Qlade Sag"));
        Assert.False(check.BtnAd.activeSelf);
    }
}
