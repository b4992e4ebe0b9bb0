/*
 * Plays one restaurant service. A customer appears with an order, a sale of the wrong food is
 * ignored and the right one pays. The finish panel, ad doubling and closing step then write coins
 * and xp back to PlayerPrefs and restore the player's view. The second test checks that repeated
 * sell taps while a customer leaves use stock for only the customer who follows.
 */
using UnityEngine;
using Xunit;

public class J39RestaurantCustomersTests : GameTest
{
    [Fact]
    public void RestaurantCustomers()
    {
        PlayerPrefs.SetInt("Coin", 100);
        PlayerPrefs.SetInt("Pizza", 1);
        var cam = new GameObject("Camera").AddComponent<Camera>();
        // Camera follow and pan are off during service, and CloseFinish is expected to turn both
        // back on.
        Host.Wire(cam.gameObject.AddComponent<NewCamFollow>()).enabled = false;
        cam.gameObject.AddComponent<panZoom>().enabled = false;
        var player = new GameObject("Player");
        Host.Wire(player.AddComponent<pelk>());
        player.SetActive(false);
        var restaurant = Make<Moshtari>(m =>
        {
            m.gameObject.AddComponent<AudioSource>();
            m.FoodName = new[] { "Pizza", "Soup" };
            m.PolForosh = new[] { 90, 45 };
            m.AxSefarshat = new[] { new Sprite(), new Sprite() };
            m.MoshtariHa = new[] { new GameObject("Customer") };
            m.MoshtariHa[0].AddComponent<Animator>();
            m.MoshtariHa[0].SetActive(false);
            m.List.SetActive(false);
            m.Finish.SetActive(false);
            m.Player = player;
            m.cam = cam;
        });
        var ad = Make<ADQorfe>();
        // 45 frames of 0.1 s (4.5 s) bring the customer out with the Pizza order picture,
        // AxSefarshat[0].
        Host.Run(45, 0.1f);
        Assert.True(restaurant.MoshtariHa[0].activeSelf && restaurant.List.activeSelf);
        Assert.Same(restaurant.AxSefarshat[0], restaurant.AxSefarsh.sprite);

        // Soup was not ordered and leaves things unchanged; only the Pizza sale uses the one Pizza
        // and swaps the order picture for Tik.
        restaurant.SellFood("Soup");
        restaurant.SellFood("Pizza");
        Assert.Equal(0, PlayerPrefs.GetInt("Pizza"));
        Assert.Same(restaurant.Tik, restaurant.AxSefarsh.sprite);
        Host.Run(45, 0.1f);
        Assert.False(restaurant.MoshtariHa[0].activeSelf || restaurant.List.activeSelf);
        Assert.True(restaurant.Finish.activeSelf);
        // 90 is PolForosh[0], the Pizza price.
        Assert.Equal(("90", "10"), (restaurant.Coin.text, restaurant.Xp.text));

        ad.Request();
        // The coin ad doubles 90 to 180 and hides the ad button; the xp ad then still doubles 10
        // to 20.
        ad.Show("coin");
        Assert.Equal("180", restaurant.Coin.text);
        Assert.False(ad.btn.gameObject.activeSelf);
        ad.Show("xp");
        Assert.Equal("20", restaurant.Xp.text);

        // Closing adds 180 to the starting 100 coins for 280, saves 20 xp, sets the camera size
        // back to 5, and shows the player and UI again.
        restaurant.CloseFinish();
        Assert.Equal(280, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(20, PlayerPrefs.GetInt("xp"));
        Assert.True(player.activeSelf && restaurant.Ui.activeSelf);
        Assert.False(restaurant.Qorfe.activeSelf || restaurant.Finish.activeSelf);
        Assert.True(cam.GetComponent<NewCamFollow>().enabled && cam.GetComponent<panZoom>().enabled);
        Assert.Equal(5f, cam.orthographicSize);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TapsWhileACustomerLeavesBringOnlyTheNextOne()
    {
        PlayerPrefs.SetInt("Pizza", 5);
        var restaurant = Make<Moshtari>(m =>
        {
            m.gameObject.AddComponent<AudioSource>();
            m.FoodName = new[] { "Pizza" };
            m.PolForosh = new[] { 90 };
            m.AxSefarshat = new[] { new Sprite() };
            m.MoshtariHa = MapScene.Hidden("Customer", 3);
            System.Array.ForEach(m.MoshtariHa, customer => customer.AddComponent<Animator>());
        });
        Host.Run(45, 0.1f);
        // Three taps in a row use only two Pizza (5 down to 3), and 4.5 s later only the second of
        // the three customers is showing.
        restaurant.SellFood("Pizza");
        restaurant.SellFood("Pizza");
        restaurant.SellFood("Pizza");
        Host.Run(45, 0.1f);
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(restaurant.MoshtariHa, customer => customer.activeSelf));
        Assert.Equal(3, PlayerPrefs.GetInt("Pizza"));
    }
}
