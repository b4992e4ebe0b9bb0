/*
 * Tests the merchant ship. shipSelect packs an item into one of shipItems' six slots and credits
 * its money to shipMoneySave, SendShip sails the ship away, and a later day pays that money out.
 * Harbour stores Day and the English language setting, then makes shipItems with six slot Images,
 * one send button and a hidden SoldUI. The scene is rebuilt to show the ship gone on the same day
 * and back on the next, with income paid and slots reset.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J33MerchantShipTests : GameTest
{
    static shipItems Harbour(int day)
    {
        PlayerPrefs.SetInt("Day", day);
        PlayerPrefs.SetString("Zabane Bazi", "English");
        return Make<shipItems>(s =>
        {
            s.Ship.AddComponent<Animator>();
            s.slots = new Image[6];
            for (int i = 0; i < 6; i++)
            {
                s.slots[i] = new GameObject("slot" + i).AddComponent<Image>();
            }
            s.shipBtns = new[] { new GameObject("send") };
            s.SoldUI.SetActive(false);
        });
    }

    [Fact]
    public void MerchantShip()
    {
        PlayerPrefs.SetInt("Ship", 1);
        PlayerPrefs.SetInt("Coin", 30);
        PlayerPrefs.SetInt("Beet", 25);
        PlayerPrefs.SetInt("choob", 12);
        shipItems ship = Harbour(3);
        var beet = Make<shipSelect>(s => { s.ItemName = "Beet"; s.itemNeed = 10; s.money = 100; });
        Host.Run(1, 0.1f);
        // With nothing packed, slots[5] shows the unlock sprite.
        Assert.Same(ship.unlock, ship.slots[5].sprite);

        // Each Select credits 100 for 10 Beet. After three calls the test expects Beet 5, 200
        // saved and shown, slots 0 and 1 packed and slot 2 still unlock.
        beet.Select();
        beet.Select();
        Host.Run(1, 0.1f);
        beet.Select();
        Assert.Equal(5, PlayerPrefs.GetInt("Beet"));
        Assert.Equal(2, PlayerPrefs.GetInt("choob"));
        Assert.Equal(200, PlayerPrefs.GetInt("shipMoneySave"));
        Assert.Equal("200", ship.coin.text);
        Assert.Same(ship.pack, ship.slots[1].sprite);
        Assert.Same(ship.unlock, ship.slots[2].sprite);

        // SendShip sets the animator's move flag and hides the ship UI and the send button.
        ship.SendShip();
        Assert.True(ship.Ship.GetComponent<Animator>().GetBool("move"));
        Assert.False(ship.ShipUI.activeSelf || ship.shipBtns[0].activeSelf);

        Host.NewScene("Map");
        // Same day: the ship is away and no income has been paid.
        ship = Harbour(3);
        Host.Run(1, 0.1f);
        Assert.False(ship.Ship.activeSelf);
        Assert.Equal(30, PlayerPrefs.GetInt("Coin"));

        Host.NewScene("Map");
        // Next day: the 200 is paid (Coin 30→230), the message is shown with that sum, and
        // slots[0] is reset to unlock.
        ship = Harbour(4);
        Host.Run(1, 0.1f);
        Assert.Equal(230, PlayerPrefs.GetInt("Coin"));
        Assert.True(ship.SoldUI.activeSelf);
        Assert.Equal("The merchant ship returned, Your income is: 200 Coin", ship.SoldTxt.text);
        Assert.True(ship.Ship.activeSelf);
        Assert.Same(ship.unlock, ship.slots[0].sprite);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AnEmptyShipStaysAndTheLevelPicksTheShipAndPrice()
    {
        PlayerPrefs.SetInt("Ship", 1);
        shipItems ship = Harbour(3);
        Host.Run(1, 0.1f);
        // An empty ship is not sent: the UI stays open and ShipStatus stays 0.
        ship.SendShip();
        Assert.True(ship.ShipUI.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ShipStatus"));

        // At Ship 3 a choob entry with money 100 shows a price of 200, and shipCheck shows only
        // the third ship object.
        PlayerPrefs.SetInt("Ship", 3);
        var wood = Make<shipSelect>(s => { s.ItemName = "choob"; s.money = 100; });
        var shown = Make<shipCheck>(c => c.ship = new[] { new GameObject("s1"), new GameObject("s2"), new GameObject("s3") });
        System.Array.ForEach(shown.ship, s => s.SetActive(false));
        Host.Run(1, 0.1f);
        Assert.Equal("200", wood.priceTxt.text);
        Assert.True(shown.ship[2].activeSelf);
        Assert.False(shown.ship[0].activeSelf);
    }
}
