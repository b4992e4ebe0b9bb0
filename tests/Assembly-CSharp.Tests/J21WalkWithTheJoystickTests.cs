/*
 * Tests for moving the player with the on-screen joystick and for related movement helpers.
 * Joystick builds the player from MapScene and wires a Player into Host. It then makes a 200x200
 * JoyStick2 with speedAsli 6, offset 2 and a Map flag that brings in the horse object. At wraps a
 * screen point as PointerEventData for the pointer-down, drag and pointer-up calls. Other tests
 * cover the older mouse-driven JoyStick, bodies that face their velocity, and footsteps chosen by
 * the tag of the ground.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class J21WalkWithTheJoystickTests : GameTest
{
    /// <summary>The player with its controls, and the 200x200 joystick at the screen's origin; on the
    /// map the horse stands by.</summary>
    internal static JoyStick2 Joystick(bool map = false)
    {
        PlayerHealthStafs vitals = MapScene.Player();
        // The wired Player is the object that Saddle and these tests later find with
        // FindObjectOfType.
        Host.Wire(vitals.gameObject.AddComponent<Player>());
        return Make<JoyStick2>(j =>
        {
            j.gameObject.AddComponent<Image>().rectTransform.sizeDelta = new Vector2(200, 200);
            j.speedAsli = 6;
            j.offset = 2;
            j.Map = map;
            // The horse needs its own Rigidbody2D and Animator because, while riding, the horse
            // receives the velocity instead of the player.
            j.Asb.AddComponent<Rigidbody2D>();
            j.Asb.AddComponent<Animator>();
        });
    }

    internal static PointerEventData At(float x, float y)
    {
        return new PointerEventData { position = new Vector2(x, y) };
    }

    [Fact]
    public void WalkWithTheJoystick()
    {
        JoyStick2 joy = Joystick();
        Transform player = Object.FindObjectOfType<Player>().transform;
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Host.Run(1, 0.02f);

        // A press at (-50,0) is a quarter of the 200-pixel width: -50/200 = -0.25, times speed 6,
        // gives velocity -1.5. The player faces left with x scale 0.32.
        joy.OnPointerDown(At(-50, 0));
        Host.Run(1, 0.02f);
        Assert.Equal(new Vector2(-1.5f, 0), body.velocity);
        Assert.Equal(0.32f, player.localScale.x);
        Assert.Equal(joy.def, joy.GetComponent<Image>().color);

        // (300,400) lies past the edge and has length 500. The expected velocity (3.6,4.8) is the
        // unit direction (0.6,0.8) times 6, and the knob's y of 80 is 0.8 of the 100-pixel half
        // width.
        joy.OnDrag(At(300, 400));
        Host.Run(50, 0.02f);
        Assert.Equal(3.6f, body.velocity.x, 4);
        Assert.Equal(4.8f, body.velocity.y, 4);
        Assert.Equal(-0.32f, player.localScale.x);
        Assert.Equal(80f, joy.JoystickImage.rectTransform.anchoredPosition.y, 3);
        Assert.Equal(1.5f, joy.Anim.GetFloat("Multi"), 4);
        // After 50 frames of 0.02 s (1 s) at 4.8 units per second, the player is near y 4.8.
        Assert.Equal(4.8f, player.position.y, 1);

        // Release zeroes the velocity, recentres the knob and switches the base to the hide
        // colour.
        joy.OnPointerUp(At(300, 400));
        Host.Run(1, 0.02f);
        Assert.Equal(Vector2.zero, body.velocity);
        Assert.Equal(Vector2.zero, joy.JoystickImage.rectTransform.anchoredPosition);
        Assert.Equal(joy.hide, joy.GetComponent<Image>().color);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void RidingMovesTheHorseInstead()
    {
        JoyStick2 joy = Joystick(map: true);
        SvarShodnAsb mount = J20TheHorseTests.Saddle(joy);
        Transform player = mount.Plyr.transform;
        Host.Run(1, 0.02f);
        mount.SvarSho();

        // (-400,0) points straight left. While riding, the horse gets velocity (-13,0) and the
        // player's own body stays still. After 1 s the horse is near x -13, and the player, as its
        // child, has the same x.
        joy.OnPointerDown(At(-400, 0));
        Host.Run(50, 0.02f);
        Assert.Equal(Vector2.zero, player.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(new Vector2(-13, 0), joy.Asb.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(-13f, joy.Asb.transform.position.x, 0);
        Assert.Equal(joy.Asb.transform.position.x, player.position.x, 3);
        // The horse button is hidden while the stick is held and comes back within two frames of
        // release.
        Assert.False(joy.asbBtn.activeSelf);

        joy.OnPointerUp(At(-400, 0));
        Host.Run(2, 0.02f);
        Assert.True(joy.asbBtn.activeSelf);
    }

    [Fact]
    public void TheOldJoystickMovesThePlayerAgainstTheDrag()
    {
        var cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        var stick = Make<JoyStick>(s => s.speed = 2);
        // The test Input's settable mouse position and button sets drive the old joystick. A
        // main-tagged camera is created for it first.
        Input.mousePosition = new Vector3(960, 540, 0);
        Input.buttonsDown.Add(0);
        Input.buttonsHeld.Add(0);
        Host.Run(1, 0.02f);
        // The mouse moves 540 pixels right while held. At speed 2, about a second of frames puts
        // the player at x -2, moving opposite to the drag.
        Input.mousePosition = new Vector3(1500, 540, 0);
        Host.Run(51, 0.02f);
        Assert.Equal(-2f, stick.player.transform.position.x, 3);

        // After release the player drifts to -2.04 over ten frames.
        Input.buttonsHeld.Clear();
        Host.Run(10, 0.02f);
        Assert.Equal(-2.04f, stick.player.transform.position.x, 3);

        // With the stick moved to (300,200), a fresh press leaves the player at -2.04.
        stick.transform.position = new Vector3(300, 200, 0);
        Input.buttonsDown.Add(0);
        Input.buttonsHeld.Add(0);
        Host.Run(10, 0.02f);
        Assert.Equal(-2.04f, stick.player.transform.position.x, 3);
    }

    [Fact]
    public void BodiesFaceTheWayTheyMove()
    {
        var body = Make<animationFloat>(a => a.gameObject.AddComponent<Rigidbody2D>().velocity = new Vector2(-2, 0));
        // Scale (1,1,0.5) becomes (0.5,0.5,0.5): x and y take the size of z, and a leftward
        // velocity keeps x positive.
        body.transform.localScale = new Vector3(1, 1, 0.5f);
        Host.Run(2, 0.02f);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), body.transform.localScale);
        body.GetComponent<Rigidbody2D>().velocity = new Vector2(3, 0);
        Host.Run(1, 0.02f);
        Assert.Equal(-0.5f, body.transform.localScale.x);
        // A slow velocity of -0.4 leaves x at -0.5, so small speeds do not turn the body around.
        body.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.4f, 0);
        Host.Run(2, 0.02f);
        Assert.Equal(-0.5f, body.transform.localScale.x);
    }

    [Fact]
    public void FootstepsSoundOfTheGroundUnderfoot()
    {
        var steps = Make<WalkSound>(w => w.Kolbelvl1 = true);
        var floor = new GameObject("floor") { tag = "wood" }.AddComponent<BoxCollider2D>();
        var rug = new GameObject("rug") { tag = "grass" }.AddComponent<BoxCollider2D>();
        // SendMessage reaches the handlers by name. Before any trigger is entered, Play uses the
        // grass clip.
        steps.gameObject.SendMessage("Play");
        Assert.True(steps.grass.isPlaying);

        // Entering a wood-tagged collider makes Play2 use wood2.
        steps.gameObject.SendMessage("OnTriggerEnter2D", floor);
        steps.gameObject.SendMessage("Play2");
        Assert.True(steps.wood2.isPlaying);
        // Entering and then leaving the grass rug makes Play use wood again, and boton does not
        // play.
        steps.gameObject.SendMessage("OnTriggerEnter2D", rug);
        steps.gameObject.SendMessage("OnTriggerExit2D", rug);
        steps.gameObject.SendMessage("Play");
        Assert.True(steps.wood.isPlaying);
        Assert.False(steps.boton.isPlaying);
    }
}
