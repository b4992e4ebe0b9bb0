/*
 * Tests SavePosition, which puts saved objects back on load and writes their places as time
 * passes. Scene makes a bare tagged player and a SavePosition keyed to MapX and MapY. It hides the
 * horse, feed, Hapo and its house, so the test can see whether they come back. The first test
 * restores saved spots and shows the animals. It then finds new spots written after the third
 * half-second step but not the second, and it reads them back in a fresh Map scene. The other
 * tests cover LoadNakon keeping the player where it stands, and LimitKolbe sending a player who is
 * restored past its limits to the origin.
 */
using UnityEngine;
using Xunit;

public class J03KeepPositionsBetweenScenesTests : GameTest
{
    static SavePosition Scene(bool asb, bool loadNakon)
    {
        // A plain object tagged Player, not MapScene.Player, so only SavePosition moves it.
        var player = new GameObject("Player") { tag = "Player" };
        return Make<SavePosition>(s =>
        {
            s.posX = "MapX";
            s.posY = "MapY";
            s.Player = player;
            s.Asb = asb;
            s.LoadNakon = loadNakon;
            foreach (GameObject hidden in new[] { s.Horse, s.feed, s.Hapo, s.KhoneHapo })
            {
                hidden.SetActive(false);
            }
        });
    }

    [Fact]
    public void KeepPositionsBetweenScenes()
    {
        PlayerPrefs.SetInt("Horse", 1);
        PlayerPrefs.SetInt("Hapo", 1);
        PlayerPrefs.SetFloat("MapX", 3);
        PlayerPrefs.SetFloat("MapY", 4);
        PlayerPrefs.SetFloat("AsbX", -16.8f);
        PlayerPrefs.SetFloat("HapoY", -5);
        SavePosition save = Scene(true, false);
        Host.Run(1, 0.5f);
        // Coordinates that were never saved read 0 from PlayerPrefs. That is why the horse sits at
        // (−16.8, 0, 0) and Hapo at (0, −5, 0).
        Assert.Equal(new Vector3(3, 4, 0), save.Player.transform.position);
        Assert.True(save.Horse.activeSelf && save.feed.activeSelf && save.Hapo.activeSelf && save.KhoneHapo.activeSelf);
        Assert.Equal(new Vector3(-16.8f, 0, 0), save.Horse.transform.position);
        Assert.Equal(new Vector3(0, -5, 0), save.Hapo.transform.position);
        Assert.Equal("Map", PlayerPrefs.GetString("LevelName"));

        save.Player.transform.position = new Vector3(7, 8, 0);
        save.Horse.transform.position = new Vector3(1, 2, 0);
        save.Hapo.SetActive(false);
        Host.Run(2, 0.5f);
        // Two steps of 0.5, one second in all, have not saved yet. A third step, 1.5 seconds in
        // all, writes 7 and 8.
        Assert.Equal(3f, PlayerPrefs.GetFloat("MapX"));
        Host.Run(1, 0.5f);
        Assert.Equal(7f, PlayerPrefs.GetFloat("MapX"));
        Assert.Equal(8f, PlayerPrefs.GetFloat("MapY"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("AsbY"));
        // Hapo was switched off before the save, and the asserts expect its −5 to remain.
        Assert.Equal(-5f, PlayerPrefs.GetFloat("HapoY"));

        // A new Map scene with the same prefs shows that the written spots are what the next load
        // uses.
        Host.NewScene("Map");
        save = Scene(true, false);
        Host.Run(1, 0.5f);
        Assert.Equal(new Vector3(7, 8, 0), save.Player.transform.position);
        Assert.Equal(new Vector3(1, 2, 0), save.Horse.transform.position);
    }

    [Fact]
    public void LoadNakonKeepsThePlayerAndOnlyAsbScenesShowTheAnimals()
    {
        PlayerPrefs.SetInt("Hapo", 1);
        PlayerPrefs.SetInt("Sortme", 1);
        PlayerPrefs.SetFloat("MapX", 3);
        PlayerPrefs.SetFloat("SortX", 2);
        // Asb is false and LoadNakon is true. The player keeps (9, 9, 0) and MapX stays 3, while
        // Hapo stays hidden even though it is saved as present.
        SavePosition save = Scene(false, true);
        save.Barfi = true;
        save.Player.transform.position = new Vector3(9, 9, 0);
        Host.Run(5, 0.5f);
        Assert.Equal(new Vector3(9, 9, 0), save.Player.transform.position);
        Assert.Equal(3f, PlayerPrefs.GetFloat("MapX"));
        Assert.False(save.Hapo.activeSelf);
        Assert.True(save.Horse.activeSelf);
        // With Barfi set and Sortme saved, the horse is shown at the saved SortX of 2.
        Assert.Equal(2f, save.Horse.transform.position.x);
    }

    [Fact]
    public void ASpotOutsideTheLimitsSendsThePlayerToTheOrigin()
    {
        PlayerPrefs.SetFloat("MapX", 50);
        SavePosition save = Scene(false, false);
        save.Player.transform.position = new Vector3(0, 0, 2);
        Make<LimitKolbe>(l =>
        {
            l.Plyr = save.Player;
            // All four limits lie at ±20, so the restored x of 50 is past them.
            l.chap = l.pain = -20;
            l.rast = l.bala = 20;
        });
        Host.Run(2, 0.25f);
        // Two steps of 0.25 restore x to 50. One more step lets LimitKolbe move the player to (0,
        // 0, 2), keeping the z of 2 given first.
        Assert.Equal(50f, save.Player.transform.position.x);
        Host.Run(1, 0.25f);
        Assert.Equal(new Vector3(0, 0, 2), save.Player.transform.position);
    }
}
