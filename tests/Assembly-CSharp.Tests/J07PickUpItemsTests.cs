/*
 * Tests item pickups. Item builds an ItemMove pickup whose save key, achievement key and fish flag
 * come from its arguments. Collector builds a tagged object with an AudioSource plus GetItems or
 * RoboGetItem. Touch hands the pickup's collider to the collector as a trigger entry. The tests
 * check the saved counts, whether a pickup is destroyed or hidden, and that the pickup sound
 * plays.
 */
using UnityEngine;
using Xunit;

public class J07PickUpItemsTests : GameTest
{
    /// <summary>A pickup tagged "Items" that follows the player 1 s after release; until then it lies still.</summary>
    public static GameObject Item(string saveName, bool released = false, bool fish = false)
    {
        var item = new GameObject(saveName) { tag = "Items" };
        ItemMove move = item.AddComponent<ItemMove>();
        (move.SaveName, move.Fishe, move.AchivName, move.timeToFollow) = (saveName, fish, saveName + " achiv", 1);
        // An unreleased item keeps both ItemMove and its collider disabled, so it neither moves
        // nor can be collected until something such as CocoFall.Farm enables them.
        move.enabled = released;
        item.AddComponent<CircleCollider2D>().enabled = released;
        return item;
    }

    static T Collector<T>(string tag) where T : Component
    {
        var go = new GameObject(tag) { tag = tag };
        go.AddComponent<AudioSource>();
        return go.AddComponent<T>();
    }

    static void Touch(Component collector, GameObject item)
    {
        collector.gameObject.SendMessage("OnTriggerEnter2D", item.GetComponent<CircleCollider2D>());
    }

    [Fact]
    public void PickUpItems()
    {
        var player = Collector<GetItems>("Player");
        GameObject coco = Item("Nargil");
        coco.transform.position = new Vector3(3, 0, 0);
        var palm = Make<CocoFall>(c => c.Cocos = new[] { coco });
        // Before Farm is called, the coconut at x = 3 does not move at all.
        Host.Run(4, 0.25f);
        Assert.Equal(3f, coco.transform.position.x);

        palm.Farm();
        // timeToFollow is 1, so four 0.25 s frames after release it is still at 3. The fifth frame
        // moves it to 1.75, and two more bring it to the player at the origin.
        Host.Run(4, 0.25f);
        Assert.Equal(3f, coco.transform.position.x);
        Host.Run(1, 0.25f);
        Assert.Equal(1.75f, coco.transform.position.x);
        Host.Run(2, 0.25f);
        Assert.Equal(Vector3.zero, coco.transform.position);

        // Collecting counts one "Nargil", destroys the coconut and plays the sound at a pitch
        // between 0.8 and 1.4.
        Touch(player, coco);
        Assert.Equal(1, PlayerPrefs.GetInt("Nargil"));
        Assert.True(coco == null);
        AudioSource sound = player.GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        Assert.InRange(sound.pitch, 0.8f, 1.4f);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FishTomatoesAndCucumbersAreHiddenAndFishCountTowardTheirAchievement()
    {
        var player = Collector<GetItems>("Player");
        // Fish and tomato pickups are hidden rather than destroyed, and the fish also counts
        // toward "Kapoor achiv". A pickup that is not tagged "Items" is ignored entirely.
        GameObject fish = Item("Kapoor", true, true), tomato = Item("Tomatto", true), untagged = Item("Khiar", true);
        untagged.tag = "Untagged";
        Host.Run(1, 0.1f);
        Touch(player, fish);
        Touch(player, tomato);
        Touch(player, untagged);
        Assert.Equal(1, PlayerPrefs.GetInt("Kapoor"));
        Assert.Equal(1, PlayerPrefs.GetInt("Kapoor achiv"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tomatto"));
        Assert.Equal(0, PlayerPrefs.GetInt("Khiar"));
        Assert.True(fish != null && !fish.activeSelf);
        Assert.True(tomato != null && !tomato.activeSelf);
        Assert.True(untagged.activeSelf);
    }

    [Fact]
    public void TheRobotPicksUpItemsToo()
    {
        // The robot's collector counts items as the player's does. It destroys the fish instead of
        // hiding it and leaves the fish achievement at 0.
        Collector<GetItems>("Player");
        var robot = Collector<RoboGetItem>("Robot");
        GameObject cucumber = Item("Khiar", true), fish = Item("Kapoor", true, true);
        Host.Run(1, 0.1f);
        Touch(robot, cucumber);
        Touch(robot, fish);
        Assert.Equal(1, PlayerPrefs.GetInt("Khiar"));
        Assert.True(cucumber != null && !cucumber.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Kapoor"));
        Assert.Equal(0, PlayerPrefs.GetInt("Kapoor achiv"));
        Assert.True(fish == null);
        Assert.True(robot.GetComponent<AudioSource>().isPlaying);
    }
}
