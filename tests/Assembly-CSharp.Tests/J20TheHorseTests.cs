/*
 * Tests for summoning, riding and colouring the horse. Saddle builds a seat one unit above the
 * joystick's horse object and a mount component that points at the player. The tests then drive
 * the horse call, mount and dismount, restore a saved ride, and check the colour chooser.
 * PlayerPrefs keys such as "Horse", "savare asb" and "HorseColor" carry state between the parts.
 * Each Host.Run call advances simulated time by frame count times frame length, so how these calls
 * are ordered decides when each assertion is made.
 */
using UnityEngine;
using Xunit;

public class J20TheHorseTests : GameTest
{
    /// <summary>The horse's saddle, one unit above the horse, for the player on the joystick's map.</summary>
    internal static SvarShodnAsb Saddle(JoyStick2 joy)
    {
        var seat = new GameObject("Seat");
        // The seat is a child of the horse, so it follows the horse when the horse moves. A horse
        // that ends at (2,0,0) therefore has its seat at (2,1,0), which is where the mounted
        // player is expected.
        seat.transform.SetParent(joy.Asb.transform);
        seat.transform.position = joy.Asb.transform.position + new Vector3(0, 1, 0);
        return Make<SvarShodnAsb>(m =>
        {
            m.Plyr = Object.FindObjectOfType<Player>().gameObject;
            m.pos = seat.transform;
            m.Btns = new[] { new GameObject("Attack") };
        });
    }

    [Fact]
    public void TheHorse()
    {
        // The "Horse" key is set before the call starts, under the same name later given to its
        // Esm field. After one frame the call's button is expected to be active.
        PlayerPrefs.SetInt("Horse", 1);
        JoyStick2 joy = J21WalkWithTheJoystickTests.Joystick(map: true);
        GameObject horse = joy.Asb;
        horse.transform.position = new Vector3(10, 5, 0);
        SvarShodnAsb mount = Saddle(joy);
        GameObject player = mount.Plyr;
        // The player stands at (2,0,-1) and the horse is expected to end at (2,0,0): it takes the
        // player's x and y with z at 0.
        player.transform.position = new Vector3(2, 0, -1);
        var call = Make<SootHorse>(s =>
        {
            s.Horse = horse;
            s.Plyr = player.transform;
            s.Esm = "Horse";
            s.Btn.SetActive(false);
        });
        Host.Run(1, 0.05f);
        Assert.True(call.Btn.activeSelf);

        call.Soot();
        Assert.True(call.Black.activeSelf);
        Assert.True(call.Sot.isPlaying);
        // 24 frames of 0.05 s give 1.2 s, after which the black fade is expected off, the horse
        // beside the player and its sound playing.
        Host.Run(24, 0.05f);
        Assert.Equal(new Vector3(2, 0, 0), horse.transform.position);
        Assert.True(call.Asb.isPlaying);
        Assert.False(call.Black.activeSelf);

        // The first SvarSho mounts: the player becomes a kinematic child of the horse at the seat,
        // the ride flag is saved as 1, and the mount's Pa object and buttons are hidden.
        mount.SvarSho();
        Assert.Equal(1, PlayerPrefs.GetInt("savare asb"));
        Assert.True(joy.Riding);
        Assert.Same(horse.transform, player.transform.parent);
        Assert.Equal(new Vector3(2, 1, 0), player.transform.position);
        Assert.Equal(RigidbodyType2D.Kinematic, player.GetComponent<Rigidbody2D>().bodyType);
        Assert.False(mount.Pa.activeSelf);
        Assert.False(mount.Btns[0].activeSelf);

        // A second SvarSho reverses the mount and clears the saved flag. The player lands at
        // (2,-2,-1), three units below the seat with z at -1.
        mount.SvarSho();
        Assert.Equal(0, PlayerPrefs.GetInt("savare asb"));
        Assert.False(joy.Riding);
        Assert.Null(player.transform.parent);
        Assert.Equal(new Vector3(2, -2, -1), player.transform.position);
        Assert.True(mount.Pa.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void RidingIsResumedOnReloadAndEndsAtDeath()
    {
        // With the ride flag already saved, riding is expected to resume by itself. It has not
        // resumed after 8 frames (0.4 s) but has after 11 (0.55 s).
        PlayerPrefs.SetInt("savare asb", 1);
        JoyStick2 joy = J21WalkWithTheJoystickTests.Joystick(map: true);
        SvarShodnAsb mount = Saddle(joy);
        Host.Run(8, 0.05f);
        Assert.False(joy.Riding);
        Host.Run(3, 0.05f);
        Assert.True(joy.Riding);

        // Damage of 500 is expected to end the ride: the player loses its parent and the saved
        // flag drops to 0.
        mount.Plyr.GetComponent<PlayerHealthStafs>().TakeDamage(500);
        Assert.False(joy.Riding);
        Assert.Null(mount.Plyr.transform.parent);
        Assert.Equal(0, PlayerPrefs.GetInt("savare asb"));
    }

    [Fact]
    public void TheChosenColourIsSavedAndApplied()
    {
        // Every instance shares the "HorseColor" key, three colours and three extra part
        // renderers.
        HorseColor Paint() => Make<HorseColor>(c =>
        {
            c.save = "HorseColor";
            c.colors = new[] { Color.white, Color.black, Color.red };
            c.OtherPart = new[] { new GameObject("Mane").AddComponent<SpriteRenderer>(), new GameObject("Tail").AddComponent<SpriteRenderer>(), new GameObject("Ear").AddComponent<SpriteRenderer>() };
        });
        HorseColor menu = Paint();
        menu.menu = true;
        Host.Run(1, 0.05f);
        // Index 2 is red; after two frames both the part renderers and gerdi show it.
        menu.SelectColor(2);
        Host.Run(2, 0.05f);
        Assert.Equal(Color.red, menu.OtherPart[2].color);
        Assert.Equal(Color.red, menu.gerdi.color);

        // A fresh instance without the menu flag reads red from the shared key within one frame.
        HorseColor horse = Paint();
        Host.Run(1, 0.05f);
        Assert.Equal(Color.red, horse.OtherPart[0].color);
    }
}
