/*
 * Checks that store packs pay out only after StoreHandler has marked the product id as paid, and
 * that each payment is granted once. Store builds eleven products named pack0 to pack10, with
 * pack1 non-consumable, and lets the store start before returning it.
 */
using UnityEngine;
using Xunit;

public class J47BuyPacksWithMoneyTests : GameTest
{
    static InAppStore Store()
    {
        var store = Make<InAppStore>(s =>
        {
            s.products = new Product[11];
            for (int i = 0; i < 11; i++)
            {
                s.products[i] = new Product { productId = "pack" + i };
            }
            s.products[1].type = Product.ProductType.NonConsumable;
            s.Massge.SetActive(false);
        });
        Host.Run(1, 0.1f);
        return store;
    }

    [Fact]
    public void BuyPacksWithMoney()
    {
        InAppStore store = Store();
        for (int i = 0; i < 11; i++)
        {
            store.purchaseProduct(i);
            store.checkIfUserHasProduct(i);
        }
        Assert.False(store.Massge.activeSelf);
        // No pack was marked paid, so no purchase showed the message or granted coins, xp or hem0.
        Assert.Equal(0, PlayerPrefs.GetInt("Coin") + PlayerPrefs.GetInt("xp") + PlayerPrefs.GetInt("hem0"));

        StoreHandler.MarkPaid("pack2");
        store.purchaseProduct(2);
        Assert.True(store.Massge.activeSelf);
        Assert.Equal((50000, 6, 1), (PlayerPrefs.GetInt("Coin"), PlayerPrefs.GetInt("shmsh-ahn"), PlayerPrefs.GetInt("hem0")));
        // The payment for pack2 was used by the first purchase, so buying again adds nothing.
        store.purchaseProduct(2);
        Assert.Equal(50000, PlayerPrefs.GetInt("Coin"));

        StoreHandler.MarkPaid("pack10");
        // Only pack10 is marked paid, so index 9 adds nothing. Index 10 adds 500000 coins on top
        // of the 50000, giving 550000.
        store.purchaseProduct(9);
        Assert.Equal(50000, PlayerPrefs.GetInt("Coin"));
        store.purchaseProduct(10);
        Assert.Equal((550000, 200000, 550), (PlayerPrefs.GetInt("Coin"), PlayerPrefs.GetInt("xp"), PlayerPrefs.GetInt("roh")));
        Assert.Equal(15, PlayerPrefs.GetInt("shmsh-Iradium"));
    }
}
