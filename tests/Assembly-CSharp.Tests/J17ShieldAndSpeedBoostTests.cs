/*
 * Tests the shield and boost skills. Button builds each skill component with an Image and a
 * Button, the MagicShild and Boost prefs unlock them, and J21's joystick lets the boost be
 * measured as body velocity. The shield takes damage in place of health until it breaks, then Sec
 * counts down a cooldown before the button works again.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J17ShieldAndSpeedBoostTests : GameTest
{
    static T Button<T>(System.Action<T> setUp = null) where T : Component
    {
        return Make<T>(b =>
        {
            b.gameObject.AddComponent<Image>();
            b.gameObject.AddComponent<Button>();
            setUp?.Invoke(b);
        });
    }

    [Fact]
    public void ShieldAndSpeedBoost()
    {
        PlayerPrefs.SetInt("MagicShild", 1);
        PlayerPrefs.SetInt("Boost", 1);
        JoyStick2 joy = J21WalkWithTheJoystickTests.Joystick();
        PlayerHealthStafs vitals = Object.FindObjectOfType<PlayerHealthStafs>();
        Rigidbody2D body = vitals.GetComponent<Rigidbody2D>();
        var shield = Button<ActivateShild>();
        var boost = Button<BoostActivate>(b => b.SecSpeed = new[] { 0, 5 });
        Host.Run(1, 0.5f);
        Assert.True(shield.GetComponent<Image>().enabled);

        shield.ActivaShild();
        Assert.True(vitals.ShildObjct.activeSelf);
        // A 25 hit leaves health at 100 and the shield at 35; the 40 hit then breaks it, after
        // which CurShildHealth reads 60 again.
        vitals.TakeDamage(25);
        Assert.Equal(100, vitals.CurHealth);
        Assert.Equal(35, vitals.CurShildHealth);
        vitals.TakeDamage(40);
        Assert.False(vitals.ShildObjct.activeSelf);
        Assert.Equal(60, vitals.CurShildHealth);
        Assert.False(shield.GetComponent<Button>().interactable);
        // Cooldown: 9s just after the break, 1s after 8 s, and the button works and Sec hides
        // after 9 s.
        Assert.Equal("9s", shield.Sec.text);
        Host.Run(16, 0.5f);
        Assert.Equal("1s", shield.Sec.text);
        Assert.False(shield.GetComponent<Button>().interactable);
        Host.Run(2, 0.5f);
        Assert.True(shield.GetComponent<Button>().interactable);
        Assert.False(shield.Sec.gameObject.activeSelf);
        // With the shield gone, hits reach health: 100 - 10 = 90.
        vitals.TakeDamage(10);
        Assert.Equal(90, vitals.CurHealth);

        // Holding the stick at 300 to the right moves at 6 units a second; the boost raises this
        // to 9 for its 5 s duration.
        joy.OnPointerDown(J21WalkWithTheJoystickTests.At(300, 0));
        boost.ActivateBoost();
        Assert.Equal(5, boost.prtcl.main.duration);
        Assert.True(boost.prtcl.isPlaying);
        Assert.False(boost.GetComponent<Button>().interactable);
        Host.Run(2, 0.5f);
        Assert.Equal(new Vector2(9, 0), body.velocity);
        Host.Run(10, 0.5f);
        Assert.Equal(new Vector2(6, 0), body.velocity);
        Assert.False(boost.GetComponent<Button>().interactable);
        // The button stays off after the boost ends and works again 15 s after activation.
        Host.Run(18, 0.5f);
        Assert.True(boost.GetComponent<Button>().interactable);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WithoutTheSkillsTheButtonsStayHidden()
    {
        MapScene.Player();
        var shield = Button<ActivateShild>();
        Host.Run(1, 0.5f);
        // Without MagicShild the Image stays off until Check runs after the pref is set.
        Assert.False(shield.GetComponent<Image>().enabled);
        PlayerPrefs.SetInt("MagicShild", 1);
        shield.Check();
        Assert.True(shield.GetComponent<Image>().enabled);
    }
}
