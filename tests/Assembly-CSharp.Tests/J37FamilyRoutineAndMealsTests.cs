/*
 * Checks a married household's day and a food stall. The day covers breakfast and lunch dishes set
 * by clock time, the spouse's greeting, a shared meal driven by animation-event messages, and the
 * walk to bed at night. The stall must open only with food in stock, within its hours, and once
 * per Day. Spouse builds a walker with five waypoints and a separate sleep spot, and Stall
 * rebuilds a Map scene around a clock, a joystick and a camera at a chosen hour. PlayerPrefs
 * written in one part of a test, such as Qorfe Day, are still there for the next Stall call.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J37FamilyRoutineAndMealsTests : GameTest
{
    /// <summary>
    /// Returns an empty transform on the x axis, used as a waypoint.
    /// </summary>
    static Transform At(float x)
    {
        var spot = new GameObject("Spot").transform;
        spot.position = new Vector3(x, 0f, 0f);
        return spot;
    }

    static RaftarZanesh Spouse() => Make<RaftarZanesh>(spouse =>
    {
        spouse.gameObject.AddComponent<Animator>();
        spouse.gameObject.AddComponent<CapsuleCollider2D>();
        Host.Wire(spouse.gameObject.AddComponent<PelkMona>());
        // Waypoints sit at x 0 to 4 and the sleep spot at x 10, so the night check cannot pass by
        // ending on a waypoint.
        spouse.MoveSpots = new[] { At(0f), At(1f), At(2f), At(3f), At(4f) };
        spouse.SleepPos = At(10f);
        (spouse.Wait, spouse.StartWaitTime, spouse.Speed) = (new[] { 2, 2, 2, 2 }, 1f, 10f);
        spouse.Sobone = MapScene.Hidden("Breakfast", 2);
        spouse.Nahar = MapScene.Hidden("Lunch", 2);
    });

    [Fact]
    public void FamilyRoutineAndMeals()
    {
        PlayerPrefs.SetInt("Angela Gift Ezd", 1);
        PlayerPrefs.SetInt("Day", 5);
        // In these tests avalinSaat is set together with Hours whenever a Clock has to start at a
        // chosen hour.
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", 7);
        var clock = Make<Clock>(c => c.LightCam.gameObject.AddComponent<Animator>());
        PlayerHealthStafs vitals = SavedPlayer(50f, 30f, 20f, 85f);
        RaftarZanesh spouse = Spouse();
        var talk = Make<DialogZanesh>(d =>
        {
            d.transform.SetParent(spouse.transform);
            d.DialogSob = new[] { "Good morning!" };
            d.DialBox.SetActive(false);
        });
        var table = Make<KhordnQaza>(t =>
        {
            t.gameObject.AddComponent<Animator>().enabled = false;
            t.Player = vitals.gameObject;
            t.zana = new[] { spouse.gameObject, new GameObject("Anna") };
            t.Bache = null;
            t.QazaHa = new[] { new GameObject("Plate") };
            (t.food, t.water, t.heal, t.energy) = (40, 60, 20, 10);
        });
        Host.Run(1, 0.1f);
        Assert.Contains(spouse.Sobone, dish => dish.activeSelf);
        // SoboneDay records Day 5, the day breakfast was laid out.
        Assert.Equal(5, PlayerPrefs.GetInt("SoboneDay"));

        // Sends the trigger message directly with the player's collider instead of waiting for
        // physics contact.
        talk.gameObject.SendMessage("OnTriggerEnter2D", vitals.GetComponent<CapsuleCollider2D>());
        Assert.True(talk.DialBox.activeSelf);
        Assert.Equal("Good morning!", talk.Txt.text);
        Assert.True(spouse.Ist);

        table.SarMiz();
        Assert.True(table.BlackAnim.activeSelf);
        // These messages stand in for animation events and are sent in this order, each one
        // invoked by name on the table.
        foreach (string animationEvent in new[] { "Beshinan", "SetZ", "Eat", "AfterMiz", "OffBlack" })
        {
            table.gameObject.SendMessage(animationEvent);
        }
        // The four vitals are compared as one tuple, so a failure reports all of them together.
        Assert.Equal((60f, 80f, 70f, 90f), (vitals.CurFood, vitals.CurWater, vitals.CurHealth, vitals.Curenrgy));
        Assert.False(table.QazaHa[0].activeSelf || table.BlackAnim.activeSelf);

        (clock.hours, clock.mins) = (11, 59);
        Host.Run(100, 0.1f);
        Assert.Contains(spouse.Nahar, dish => dish.activeSelf);
        Assert.DoesNotContain(spouse.Sobone, dish => dish.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("NaharDay"));

        (clock.hours, clock.mins) = (19, 59);
        Host.Run(100, 0.1f);
        Assert.True(Vector2.Distance(spouse.SleepPos.position, spouse.transform.position) < 0.2f);
        Assert.False(spouse.enabled || spouse.GiftBtn.activeSelf);
        Assert.True(spouse.GetComponent<PelkMona>().Pelkk.activeSelf);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// Creates a GameObject named after T and gives it an Image and a Button before adding T.
    /// </summary>
    static T UiButton<T>() where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        return Host.Wire(go.AddComponent<T>());
    }

    /// <summary>
    /// Sets the start hour before the Clock is built, then builds a fresh Map scene with a disabled
    /// joystick at speedAsli 9, a following camera and a stall whose Qorfe starts hidden.
    /// </summary>
    static OpenQorfe Stall(int hour)
    {
        PlayerPrefs.SetInt("avalinSaat", 1);
        PlayerPrefs.SetInt("Hours", hour);
        Host.NewScene("Map");
        Make<Clock>(c => c.LightCam.gameObject.AddComponent<Animator>());
        Make<JoyStick2>(j => { j.enabled = false; j.speedAsli = 9f; });
        var cam = new GameObject("Camera").AddComponent<Camera>();
        Host.Wire(cam.gameObject.AddComponent<NewCamFollow>());
        cam.gameObject.AddComponent<panZoom>();
        return Make<OpenQorfe>(o =>
        {
            o.FoodName = new[] { "Pizza", "Soup" };
            o.MainCam = cam;
            o.NoFood = Host.Prefab("NoFood");
            o.NoTime = Host.Prefab("NoTime");
            o.boost = UiButton<BoostActivate>();
            o.Shild = UiButton<ActivateShild>();
            o.Qorfe.SetActive(false);
        });
    }

    [Fact]
    public void TheStallOpensOnceADayWithFoodFromSevenToTwenty()
    {
        PlayerPrefs.SetInt("Day", 5);
        // At hour 21 with no Pizza or Soup saved, the stall spawns NoFood.
        OpenQorfe stall = Stall(21);
        Host.Run(1, 0.1f);
        stall.Open();
        Assert.NotNull(GameObject.Find("NoFood(Clone)"));

        PlayerPrefs.SetInt("Pizza", 2);
        // Pizza is now in stock but it is still hour 21, so the stall spawns NoTime and Qorfe
        // stays hidden.
        stall = Stall(21);
        Host.Run(1, 0.1f);
        stall.Open();
        Assert.NotNull(GameObject.Find("NoTime(Clone)"));
        Assert.False(stall.Qorfe.activeSelf);

        // At hour 7 the stall opens: player, UI and button hide, the camera stops following and
        // zooms to 3.5, joystick speed drops from 9 to 6, and Qorfe Day stores Day 5.
        stall = Stall(7);
        var counters = new[] { new GameObject("Pizza"), new GameObject("Soup") };
        foreach (GameObject counter in counters)
        {
            Host.Wire(counter.AddComponent<CheckQorfeQaza>());
        }
        Host.Run(1, 0.1f);
        stall.Open();
        Assert.True(stall.Qorfe.activeSelf);
        Assert.False(stall.Player.activeSelf || stall.Ui.activeSelf || stall.Btn.activeSelf);
        Assert.False(stall.MainCam.GetComponent<NewCamFollow>().enabled);
        Assert.Equal(3.5f, stall.MainCam.orthographicSize);
        Assert.Equal(6f, Object.FindObjectOfType<JoyStick2>().speedAsli);
        Assert.Equal(5, PlayerPrefs.GetInt("Qorfe Day"));
        Host.Run(1, 0.1f);
        // After one frame the Pizza counter shows its stock of 2, and the Soup counter, with no
        // stock, hides itself.
        Assert.Equal("2", counters[0].GetComponent<CheckQorfeQaza>().txt.text);
        Assert.False(counters[1].activeSelf);

        // Hour 8 on the same Day 5 is within opening hours, yet the stall stays shut and spawns
        // NoTime because Qorfe Day already holds 5.
        stall = Stall(8);
        Host.Run(1, 0.1f);
        stall.Open();
        Assert.False(stall.Qorfe.activeSelf);
        Assert.NotNull(GameObject.Find("NoTime(Clone)"));
        Assert.Empty(Host.errors);
    }
}
