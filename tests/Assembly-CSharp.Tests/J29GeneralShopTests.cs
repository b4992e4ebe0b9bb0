/*
 * Tests the general shop. SelectItemShop entries pick an item, TedadShop holds the amount,
 * BuyOrSell prices and settles the trade, and ChangeShop or ChangeShopSeta switch tabs. The
 * selection is kept in the itemSelected-shop string and shown by the Image named
 * InvenUi-Doresh-Shop. Both are expected to clear after a sale that empties the stock or after a
 * tab change. The last test checks that CheckInvenShop, opened through OpenCraft, shows only the
 * slots of items with a nonzero count.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J29GeneralShopTests : GameTest
{
    /// <summary>
    /// Buy and Sell are always set opposite, so an entry is either a buy offer or a sell offer.
    /// </summary>
    static SelectItemShop Entry(string item, int price, bool buy) => Make<SelectItemShop>(s =>
    {
        s.ItemName = item;
        s.Price = price;
        s.Buy = buy;
        s.Sell = !buy;
    });

    [Fact]
    public void GeneralShop()
    {
        PlayerPrefs.SetInt("Coin", 100);
        PlayerPrefs.SetInt("Beet", 2);
        Image highlight = new GameObject("InvenUi-Doresh-Shop").AddComponent<Image>();
        var shop = Make<BuyOrSell>(b => b.gameObject.AddComponent<AudioSource>());
        var tab = Make<ChangeShop>();
        var count = Make<TedadShop>();
        SelectItemShop buyBeet = Entry("Beet", 15, true), sellBeet = Entry("Beet", 10, false);
        Host.Run(1, 0.1f);

        buyBeet.SelectItem();
        Assert.True(highlight.enabled);
        Assert.Equal("Beet", PlayerPrefs.GetString("itemSelected-shop"));
        // The test expects an amount of 3 here: the price reads -45 (3 at 15), and the buy leaves
        // Coin 100-45=55 and Beet 2+3=5.
        count.increase(2);
        Host.Run(1, 0.1f);
        Assert.Equal("-45", shop.PriceTxt.text);
        shop.BuyAndSell();
        Assert.Equal(55, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(5, PlayerPrefs.GetInt("Beet"));

        // After one more step the cost is above the 55 coins left, so the price turns red and
        // BuyAndSell leaves Coin at 55.
        count.increase(1);
        Host.Run(1, 0.1f);
        Assert.Equal(Color.red, shop.PriceTxt.color);
        shop.BuyAndSell();
        Assert.Equal(55, PlayerPrefs.GetInt("Coin"));

        sellBeet.SelectItem();
        // Asking for 10 more is capped at the 5 beets held. At 10 each the price is +50, so Coin
        // rises to 105 and Beet falls to 0.
        count.increase(10);
        Host.Run(1, 0.1f);
        Assert.Equal("5", count.TxtShow.text);
        Assert.Equal("+50", shop.PriceTxt.text);
        shop.BuyAndSell();
        Assert.Equal(105, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("Beet"));
        Assert.False(highlight.enabled);
        Assert.Equal("", PlayerPrefs.GetString("itemSelected-shop"));
        // With no stock left the entry shows x0, and another sale changes nothing.
        Host.Run(1, 0.1f);
        Assert.Equal("x0", sellBeet.TedadTxt.text);
        shop.BuyAndSell();
        Assert.Equal(105, PlayerPrefs.GetInt("Coin"));

        buyBeet.SelectItem();
        // Switching tabs clears the highlight and resets the amount to 0.
        tab.Change();
        Assert.True(tab.khodesh.activeSelf);
        Assert.False(tab.oon.activeSelf);
        Assert.False(highlight.enabled);
        Assert.Equal(0, count.Tedad);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void SetaShopClearsItsOwnSelection()
    {
        PlayerPrefs.SetInt("Beet", 1);
        Image highlight = new GameObject("InvenUi-Doresh-Shop").AddComponent<Image>();
        var count = Make<TedadShop>();
        // With NeedReset and Buuy set, Change is expected to show the Buy page and clear the
        // selection and its highlight.
        var tab = Make<ChangeShopSeta>(c => { c.NeedReset = true; c.Buuy = true; c.Doresh = highlight; });
        var shop = Make<BuyOrSell>(b => { b.gameObject.AddComponent<AudioSource>(); b.ShopSeta = true; });
        SelectItemShop sellBeet = Entry("Beet", 10, false);
        // An egg entry is expected to show its qofl lock on start.
        var egg = Make<SelectItemShop>(s => { s.egg = true; s.qofl.SetActive(false); });
        Host.Run(1, 0.1f);
        Assert.True(egg.qofl.activeSelf);
        // One beet sells for 10 Coin. The Seta shop then clears the highlight and resets the
        // amount itself.
        sellBeet.SelectItem();
        Host.Run(1, 0.1f);
        shop.BuyAndSell();
        Assert.Equal(10, PlayerPrefs.GetInt("Coin"));
        Assert.False(highlight.enabled);
        Assert.Equal(0, count.Tedad);

        sellBeet.SelectItem();
        tab.Change();
        Assert.True(tab.khodesh.activeSelf);
        Assert.False(tab.oon.activeSelf);
        Assert.True(tab.Buy.activeSelf);
        Assert.False(tab.Sell.activeSelf);
        Assert.Equal("", PlayerPrefs.GetString("itemSelected-shop"));
        Assert.False(highlight.enabled);
    }

    [Fact]
    public void OpeningTheShopMenuShowsOnlyOwnedItems()
    {
        var slots = Make<CheckInvenShop>(c =>
        {
            // There are 21 slots. With Beet 3 and almas 1, only slots 6 and 14 end up shown, so
            // those items must keep those indices.
            c.Items = new GameObject[21];
            for (int i = 0; i < 21; i++)
            {
                c.Items[i] = new GameObject("slot" + i);
            }
        });
        var menu = Make<OpenCraft>(o => { o.shop = true; o.CraftMenu = slots.gameObject; });
        slots.gameObject.SetActive(false);
        Host.Run(1, 0.1f);
        // The counts are set after the first frame, so the menu is expected to read them when
        // OpenAndClose(true) opens it.
        PlayerPrefs.SetInt("Beet", 3);
        PlayerPrefs.SetInt("almas", 1);

        menu.OpenAndClose(true);
        Assert.True(slots.gameObject.activeSelf);
        for (int i = 0; i < 21; i++)
        {
            Assert.Equal(i == 6 || i == 14, slots.Items[i].activeSelf);
        }
    }
}
