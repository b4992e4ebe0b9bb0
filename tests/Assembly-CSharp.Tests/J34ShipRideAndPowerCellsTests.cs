/*
 * Tests the ship ride and power cells. RideSafine refuses to fly while no PowerCell is held.
 * AdPowerCell's Request enables its button, and each Show adds one cell. A flight with cells
 * spends one, saves an arrival position under keys named after lvlName, and loads that scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J34ShipRideAndPowerCellsTests : GameTest
{
    [Fact]
    public void ShipRideAndPowerCells()
    {
        var ad = Make<AdPowerCell>();
        ad.btn.interactable = false;
        var ride = Make<RideSafine>(r => { r.lvlName = "Barfi"; r.loadingscene.SetActive(false); });
        Host.Run(1, 0.1f);
        Assert.Equal(UnityEngine.Color.red, ride.Txt.color);
        // With no cells the label is red, and Fly shows SafeRider while the scene stays Map.
        ride.Fly();
        Assert.True(ride.SafeRider.activeSelf);
        Assert.Equal("Map", SceneManager.GetActiveScene().name);

        ad.Request();
        Assert.True(ad.btn.interactable);
        ad.Show();
        Assert.Equal(1, PlayerPrefs.GetInt("PowerCell"));
        ad.Show();
        Assert.Equal(2, PlayerPrefs.GetInt("PowerCell"));
        // With 2 cells held the label reads 2 (1).
        Host.Run(1, 0.1f);
        Assert.Equal("2 (1)", ride.Txt.text);

        string loaded = null;
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.name;
        // Flying spends one cell (2→1), stores -11 and -117 under PosXBarfi and PosYBarfi, and
        // loads Barfi.
        ride.Fly();
        Assert.Equal(1, PlayerPrefs.GetInt("PowerCell"));
        Assert.Equal(-11f, PlayerPrefs.GetFloat("PosXBarfi"));
        Assert.Equal(-117f, PlayerPrefs.GetFloat("PosYBarfi"));
        Assert.Equal("Barfi", loaded);
        Assert.Empty(Host.errors);
    }
}
