/*
 * Tests fast travel, minimap tiles and paid scene loading. FastTravel moves the object tagged
 * Player to WhereGo and spends one roh. UnlockMiniMap shows its Badi sprite when the player's
 * collider enters, and saves that under the tile's name. CustomPay spends 600 Coin to load lvlName
 * and refuses when Coin is short.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J35TravelTests : GameTest
{
    [Fact]
    public void Travel()
    {
        PlayerPrefs.SetInt("roh", 1);
        PlayerPrefs.SetInt("Coin", 650);
        var player = new GameObject("Player") { tag = "Player" };
        var travel = Make<FastTravel>(t => { t.Plyr = player; t.WhereGo.position = new Vector3(5, 7, 0); t.safesiah.SetActive(false); });
        var tile = Make<UnlockMiniMap>(m => m.gameObject.AddComponent<SpriteRenderer>());
        tile.gameObject.name = "Avli3";
        var pay = Make<CustomPay>(p => { p.lvlName = "Jangal"; p.loadingscene.SetActive(false); });
        Host.Run(1, 0.1f);

        // A collider not on the Player is ignored. Only the Player's collider swaps in Badi and
        // saves Avli3 as 1.
        tile.gameObject.SendMessage("OnTriggerEnter2D", new GameObject("bat").AddComponent<BoxCollider2D>());
        Assert.Null(tile.GetComponent<SpriteRenderer>().sprite);
        tile.gameObject.SendMessage("OnTriggerEnter2D", player.AddComponent<CapsuleCollider2D>());
        Assert.Same(tile.Badi, tile.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("Avli3"));

        // Teleport takes WhereGo's x and y with z -1, spends the only roh and records Teleport
        // Achiv. It also starts the overlay and the sound.
        travel.Teleport();
        Assert.Equal(new Vector3(5, 7, -1), player.transform.position);
        Assert.Equal(0, PlayerPrefs.GetInt("roh"));
        Assert.Equal(1, PlayerPrefs.GetInt("Teleport Achiv"));
        Assert.True(travel.safesiah.activeSelf && travel.seda.isPlaying);
        // After the overlay ends both screens are hidden and roh 0 shows red. A second Teleport is
        // refused, so the player stays at zero and the achievement stays 1.
        Host.Run(5, 0.1f);
        Assert.False(travel.safesiah.activeSelf || travel.telesafe.activeSelf);
        Assert.Equal(Color.red, travel.rohTxt.color);
        player.transform.position = Vector3.zero;
        travel.Teleport();
        Assert.Equal(Vector3.zero, player.transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("Teleport Achiv"));

        string loaded = null;
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.name;
        // 650-600 leaves 50, and Jangal is loaded.
        pay.Load();
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("Jangal", loaded);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void BelowSixHundredCoinsNothingIsLoaded()
    {
        // 599 is one short, so nothing is spent or loaded and the label turns red.
        PlayerPrefs.SetInt("Coin", 599);
        var pay = Make<CustomPay>(p => p.lvlName = "Jangal");
        Host.Run(1, 0.1f);
        pay.Load();
        Assert.Equal(599, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("Map", SceneManager.GetActiveScene().name);
        Assert.Equal(Color.red, pay.txt.color);
    }

    [Fact]
    public void AnUnlockedMapTileStaysUnlocked()
    {
        // A saved Avli3 makes the tile show Badi on start, with no trigger.
        PlayerPrefs.SetInt("Avli3", 1);
        var tile = new GameObject("Avli3");
        tile.AddComponent<SpriteRenderer>();
        var map = Host.Wire(tile.AddComponent<UnlockMiniMap>());
        Host.Run(1, 0.1f);
        Assert.Same(map.Badi, tile.GetComponent<SpriteRenderer>().sprite);
    }
}
