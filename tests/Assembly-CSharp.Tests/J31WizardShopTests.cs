/*
 * Tests the wizard shop. SelectItemWiz entries, keyed by their GameObject name, pass a price to
 * BuyItemWiz, and DisableVaxan makes the vaccine a single purchase. The test buys two potions and
 * the vaccine, then checks counts and markers after a frame. Finally it checks that the price
 * label turns red and the buy is refused once Coin drops below the price.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J31WizardShopTests : GameTest
{
    [Fact]
    public void WizardShop()
    {
        PlayerPrefs.SetInt("Coin", 500);
        Image highlight = new GameObject("highlight").AddComponent<Image>();
        var wizard = Make<BuyItemWiz>(b => b.gameObject.AddComponent<AudioSource>());
        var potion = Make<SelectItemWiz>(s => { s.gameObject.name = "HealQarch"; s.Price = 50; s.Doresh = highlight.gameObject; });
        var vaccine = Make<SelectItemWiz>(s => { s.gameObject.name = "Vaxan"; s.Price = 300; s.Doresh = highlight.gameObject; });
        vaccine.gameObject.AddComponent<Button>();
        var once = vaccine.gameObject.AddComponent<DisableVaxan>();
        once.Doresh = new GameObject("sold").AddComponent<Image>();
        once.Doresh.enabled = false;
        once.Addash = new GameObject("buyMark");
        once.BuyMan = wizard;
        Host.Run(1, 0.1f);

        potion.SelectItem();
        Assert.True(highlight.enabled);
        // Two potions at 50: Coin 500→400, HealQarch 2.
        wizard.BuyAndSell();
        wizard.BuyAndSell();
        Assert.Equal(400, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(2, PlayerPrefs.GetInt("HealQarch"));
        // Selecting the vaccine shows the Addash marker, and buying it at 300 leaves Coin 100.
        vaccine.SelectItem();
        Host.Run(1, 0.1f);
        Assert.Equal("x2", potion.tedadTxt.text);
        Assert.True(once.Addash.activeSelf);
        wizard.BuyAndSell();
        Assert.Equal(100, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("Vaxan"));

        // On the next frame the sold vaccine shows its Doresh mark and loses its Addash marker and
        // button. The buyer's selection is cleared to null and 0.
        Host.Run(1, 0.1f);
        Assert.Equal("x1", vaccine.tedadTxt.text);
        Assert.True(once.Doresh.enabled);
        Assert.False(once.Addash.activeSelf);
        Assert.False(once.GetComponent<Button>().enabled);
        Assert.Null(wizard.Nameitem);
        Assert.Equal(0, wizard.Price);

        potion.SelectItem();
        Host.Run(1, 0.1f);
        Assert.Equal(Color.white, potion.PriceTxt.color);
        // 40 Coin is below the potion's 50, so the label turns red and the buy leaves both counts
        // unchanged.
        PlayerPrefs.SetInt("Coin", 40);
        Host.Run(1, 0.1f);
        Assert.Equal(Color.red, potion.PriceTxt.color);
        wizard.BuyAndSell();
        Assert.Equal(2, PlayerPrefs.GetInt("HealQarch"));
        Assert.Equal(40, PlayerPrefs.GetInt("Coin"));
        Assert.Empty(Host.errors);
    }
}
