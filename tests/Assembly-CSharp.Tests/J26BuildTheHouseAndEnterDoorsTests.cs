/*
 * Tests for building the house and going through doors. Panel makes a BuildHouse for a home index,
 * costing 10 choob, 1 roh, 300 coin and level 3. Building spends these and stores the next home,
 * the day and a building state in PlayerPrefs. HomeCheck, in a new Map scene on a later day,
 * completes the build and shows that home. A door loads its scene when the player presses the
 * button shown inside its trigger. A work door also checks its hours on the Clock first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J26BuildTheHouseAndEnterDoorsTests : GameTest
{
    static BuildHouse Panel(int index)
    {
        return Make<BuildHouse>(b => { b.HomeIndex = index; b.choobNeed = 10; b.rohNeed = 1; b.coinNeed = 300; b.lvlNeed = 3; b.tik.SetActive(false); });
    }

    [Fact]
    public void BuildTheHouseAndEnterDoors()
    {
        PlayerPrefs.SetInt("choob", 12);
        PlayerPrefs.SetInt("roh", 1);
        PlayerPrefs.SetInt("Coin", 500);
        PlayerPrefs.SetInt("level", 5);
        PlayerPrefs.SetInt("Day", 3);
        BuildHouse house = Panel(1);
        Host.Run(2, 0.1f);
        // axRo is expected destroyed within two frames (Unity's == null) with these counts.
        Assert.True(house.axRo == null);

        // 12-10 leaves 2 choob, 1-1 leaves 0 roh and 500-300 leaves 200 coin. NextHome takes the
        // index 1, HomeDay takes the current day 3, and Build reads "isBuilding".
        house.BuildHome();
        Assert.Equal(2, PlayerPrefs.GetInt("choob"));
        Assert.Equal(0, PlayerPrefs.GetInt("roh"));
        Assert.Equal(200, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("NextHome"));
        Assert.Equal(3, PlayerPrefs.GetInt("HomeDay"));
        Assert.Equal("isBuilding", PlayerPrefs.GetString("Build"));
        Assert.True(house.Btns == null);
        Assert.True(house.tik.activeSelf);

        // In a new Map scene on day 4, after HomeDay 3, HomeCheck sets Home to 1, marks Build
        // "Builded" and shows the second home.
        Host.NewScene("Map");
        PlayerPrefs.SetInt("Day", 4);
        var home = Make<HomeCheck>(h => h.Homes = new[] { new GameObject(), new GameObject(), new GameObject() });
        home.Homes[1].SetActive(false);
        Host.Run(1, 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("Home"));
        Assert.Equal("Builded", PlayerPrefs.GetString("Build"));
        Assert.True(home.Homes[1].activeSelf);

        var door = Make<DoorHome>(d => { d.lvlName = "Khone"; d.loadingscene.SetActive(false); });
        door.tag = "Door";
        Collider2D doorway = door.gameObject.AddComponent<BoxCollider2D>();
        Make<JoyStick2>().enabled = false;
        var player = Make<OneBtnDoor>(p => p.btn.SetActive(false));
        Host.Run(1, 0.1f);
        // Staying inside the Door-tagged trigger shows the player's button. OpenUp then shows the
        // loading screen and loads Khone.
        player.gameObject.SendMessage("OnTriggerStay2D", doorway);
        Assert.True(player.btn.activeSelf);
        player.OpenUp();
        Assert.True(door.loadingscene.activeSelf);
        Assert.Equal("Khone", SceneManager.GetActiveScene().name);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ShortMaterialsBuildNothingAndAnOrderedHouseIsNotPaidTwice()
    {
        PlayerPrefs.SetInt("choob", 10);
        PlayerPrefs.SetInt("Coin", 299);
        PlayerPrefs.SetInt("roh", 1);
        PlayerPrefs.SetInt("NextHome", 1);
        // NextHome 1 marks index 1 as already ordered, so its panel shows the tick and has no
        // buttons. Index 2 cannot be built because 299 coin is one short of 300.
        BuildHouse next = Panel(2);
        BuildHouse ordered = Panel(1);
        Host.Run(1, 0.1f);
        next.BuildHome();
        Assert.Equal(10, PlayerPrefs.GetInt("choob"));
        Assert.Equal(1, PlayerPrefs.GetInt("NextHome"));
        // Nothing was built, so Build is still unset, and GetString returns an empty string for an
        // unset key.
        Assert.Equal("", PlayerPrefs.GetString("Build"));
        Assert.True(next.Btns != null);
        Assert.True(ordered.Btns == null);
        Assert.True(ordered.tik.activeSelf);
    }

    [Fact]
    public void AWorkDoorOpensOnlyInItsHours()
    {
        // The Clock starts at 7:59, one minute before MinH 8. The first OpenDoor shows SaatKari
        // and does not load.
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", 7);
        PlayerPrefs.SetInt("Mins", 59);
        Make<Clock>();
        var door = Make<DoorHome>(d => { d.Job = true; d.MinH = 8; d.MaxH = 17; d.lvlName = "Shop"; d.SaatKari.SetActive(false); d.loadingscene.SetActive(false); });
        Host.Run(1, 0.1f);
        door.OpenDoor();
        Assert.True(door.SaatKari.activeSelf);
        Assert.False(door.loadingscene.activeSelf);

        // After 0.9 s more the clock is within the hours, and the door loads Shop.
        Host.Run(9, 0.1f);
        door.OpenDoor();
        Assert.Equal("Shop", SceneManager.GetActiveScene().name);
    }
}
