/*
 * Tests the livestock shop (CowSlectShop entries with BuyCow), the mount shop (HorseSelectShop
 * with BuyHorse) and SlimeShop with SlimeMoneyCheck. Entry makes a component and gives it a
 * Button, whose interactable flag shows whether the entry is still open. After an entry is
 * selected, a buy spends Coin and raises the item's PlayerPrefs count. The tests check the MaxBuy
 * and limit caps, the hive's need for a Zanbor, and one-time purchases.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J30AnimalAndPetShopsTests : GameTest
{
    /// <summary>
    /// The Button is added after Make returns, so setUp cannot reach it.
    /// </summary>
    static T Entry<T>(System.Action<T> setUp) where T : Component
    {
        T entry = Make(setUp);
        entry.gameObject.AddComponent<Button>();
        return entry;
    }

    [Fact]
    public void AnimalAndPetShops()
    {
        PlayerPrefs.SetInt("Coin", 1000);
        PlayerPrefs.SetInt("Gav", 6);
        Image highlight = new GameObject("highlight").AddComponent<Image>();
        var buyer = Make<BuyCow>(b => b.gameObject.AddComponent<AudioSource>());
        // gav with MaxBuy 8 caps the cow count; starting from 6 leaves room for two more.
        var cow = Entry<CowSlectShop>(c => { c.ItemName = "Gav"; c.Price = 300; c.gav = true; c.MaxBuy = 8; c.Doresh = highlight.gameObject; });
        var hay = Entry<CowSlectShop>(c => { c.ItemName = "yonje"; c.Price = 20; c.Doresh = highlight.gameObject; });
        Host.Run(1, 0.1f);

        cow.SelectItem();
        // One cow at 300: Coin 1000→700, Gav 6→7.
        buyer.BuyIt();
        Assert.Equal(700, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(7, PlayerPrefs.GetInt("Gav"));
        hay.SelectItem();
        Host.Run(1, 0.1f);
        // Hay is not gav, and one 20-coin buy is expected to add 5 yonje.
        buyer.BuyIt();
        Assert.Equal(680, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(5, PlayerPrefs.GetInt("yonje"));

        cow.SelectItem();
        Host.Run(1, 0.1f);
        // The eighth cow reaches MaxBuy. The entry shows x8, turns Dsble on, makes its button
        // non-interactable and clears the highlight, and a later buy with 1000 Coin changes
        // nothing.
        buyer.BuyIt();
        Host.Run(1, 0.1f);
        Assert.Equal(8, PlayerPrefs.GetInt("Gav"));
        Assert.True(cow.Dsble.activeSelf);
        Assert.False(cow.GetComponent<Button>().interactable);
        Assert.False(highlight.enabled);
        Assert.Equal("x8", cow.tedad.text);
        PlayerPrefs.SetInt("Coin", 1000);
        Host.Run(1, 0.1f);
        buyer.BuyIt();
        Assert.Equal(8, PlayerPrefs.GetInt("Gav"));
        Assert.Equal(1000, PlayerPrefs.GetInt("Coin"));

        // With adad 8 and 8 Gav saved, the barn is expected to show its Gav object.
        var barn = Make<BarnManager>(b => { b.adad = 8; b.Gav.SetActive(false); });
        Host.Run(1, 0.1f);
        Assert.True(barn.Gav.activeSelf);

        new GameObject("InvenUi-Doresh-Shop-Horse").AddComponent<Image>();
        var mounts = Make<BuyHorse>(b => b.gameObject.AddComponent<AudioSource>());
        var horse = Entry<HorseSelectShop>(h => { h.ItemName = "Horse"; h.Price = 900; });
        var dog = Entry<HorseSelectShop>(h => { h.ItemName = "Hapo"; h.Price = 50; });
        // All four objects start hidden, so only the two purchases can turn them on.
        foreach (GameObject shown in new[] { mounts.HorseObjct, mounts.feeding, mounts.HapoObjct, mounts.KhoneHapo })
        {
            shown.SetActive(false);
        }
        Host.Run(1, 0.1f);
        horse.SelectItem();
        mounts.BuyAndSell();
        dog.SelectItem();
        mounts.BuyAndSell();
        // Coin was reset to 1000: the horse at 900 and Hapo at 50 leave 50.
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("Horse"));
        Assert.Equal(1, PlayerPrefs.GetInt("Hapo"));
        Assert.True(mounts.HorseObjct.activeSelf && mounts.feeding.activeSelf && mounts.HapoObjct.activeSelf && mounts.KhoneHapo.activeSelf);
        Host.Run(1, 0.1f);
        // One frame after the purchase, the owned horse's button is no longer interactable.
        Assert.False(horse.GetComponent<Button>().interactable);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void HoneyHiveNeedsABee()
    {
        PlayerPrefs.SetInt("Coin", 500);
        var buyer = Make<BuyCow>(b => b.gameObject.AddComponent<AudioSource>());
        var hive = Entry<CowSlectShop>(c => { c.ItemName = "Kando Asal"; c.Price = 100; c.gav = true; c.MaxBuy = 12; });
        // Doresh is not assigned in setUp, so the highlight Image goes onto whatever object the
        // entry already holds.
        hive.Doresh.AddComponent<Image>();
        Host.Run(1, 0.1f);
        hive.SelectItem();
        // With no Zanbor the hive buy does nothing. With one Zanbor it spends that Zanbor and 100
        // Coin, leaving 400.
        buyer.BuyIt();
        Assert.Equal(0, PlayerPrefs.GetInt("Kando Asal"));
        PlayerPrefs.SetInt("Zanbor", 1);
        buyer.BuyIt();
        Assert.Equal(1, PlayerPrefs.GetInt("Kando Asal"));
        Assert.Equal(0, PlayerPrefs.GetInt("Zanbor"));
        Assert.Equal(400, PlayerPrefs.GetInt("Coin"));
    }

    [Fact]
    public void SlimesStackUpToTheirLimit()
    {
        PlayerPrefs.SetInt("Coin", 450);
        // SlimeBase 1 is expected to remove the Qofl lock.
        PlayerPrefs.SetInt("SlimeBase", 1);
        var wallet = Make<SlimeMoneyCheck>();
        var slime = Make<SlimeShop>(s => { s.Esm = "Slime"; s.slime = true; s.limit = 2; s.moneyNeed = 100; s.Tik.SetActive(false); });
        Host.Run(1, 0.1f);
        Assert.False(slime.Qofl.activeSelf);
        // limit 2 at 100 each: two buys take Coin 450→250 and show x2, and reaching the limit
        // shows Tik and hides things. The wallet label mirrors Coin as 250.
        slime.Buy();
        slime.Buy();
        Assert.Equal(250, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("250", wallet.moneyTXt.text);
        Assert.Equal("x2", slime.slimetedadTxt.text);
        Assert.True(slime.Tik.activeSelf);
        Assert.False(slime.things.activeSelf);

        // A house with adad 1 is bought only once. The second Buy is refused, leaving SlimeHouse 1
        // and Coin 250-200=50.
        var house = Make<SlimeShop>(s => { s.Esm = "SlimeHouse"; s.adad = 1; s.moneyNeed = 200; s.Tik.SetActive(false); });
        Host.Run(1, 0.1f);
        house.Buy();
        house.Buy();
        Assert.Equal(1, PlayerPrefs.GetInt("SlimeHouse"));
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.True(house.Tik.activeSelf);
    }
}
