/*
 * Follows a married couple's child from birth countdown to toddler, then through the kid's
 * missions, looks and bedtime. Load sets the Day, builds a fresh "Kolbe lvl6" scene with one
 * component and runs a frame. Because PlayerPrefs persist across loads, each call sees the
 * counters earlier calls left, so day sequences must be run in order. Several checks use Unity's
 * overloaded == null to tell that a component has destroyed itself, while its fields can still be
 * read afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J38ChildrenTests : GameTest
{
    /// <summary>
    /// Returns inactive GameObjects, each carrying an Animator, used as mission pictures.
    /// </summary>
    static GameObject[] Hidden(int count) => System.Array.ConvertAll(Many<Animator>(count), a =>
    {
        a.gameObject.SetActive(false);
        return a.gameObject;
    });

    /// <summary>
    /// Creates one new GameObject per component, named after the type and its index.
    /// </summary>
    static T[] Many<T>(int count) where T : Component
    {
        var components = new T[count];
        for (int i = 0; i < count; i++)
        {
            components[i] = new GameObject(typeof(T).Name + i).AddComponent<T>();
        }
        return components;
    }

    /// <summary>
    /// Returns the component after one frame, even if it has already destroyed itself; callers
    /// compare it with == null, which Unity reports as true once an object is destroyed.
    /// </summary>
    static T Load<T>(int day, System.Action<T> setUp = null) where T : Component
    {
        PlayerPrefs.SetInt("Day", day);
        Host.NewScene("Kolbe lvl6");
        T made = Make(setUp);
        Host.Run(1, 0.1f);
        return made;
    }

    [Fact]
    public void Children()
    {
        PlayerPrefs.SetInt("Anna Gift Ezd", 1);
        PlayerPrefs.SetInt("Home", 6);
        PlayerPrefs.SetInt("Hours", 10);
        // Loading days 1 through 7 destroys the birth scene each time, while BabyDayCount counts
        // up to 7.
        for (int day = 1; day <= 7; day++)
        {
            Assert.True(Load<BabyCutMan>(day) == null);
        }
        Assert.Equal(7, PlayerPrefs.GetInt("BabyDayCount"));
        // Loading day 7 again keeps the component alive but leaves the cut scene off.
        BabyCutMan birth = Load<BabyCutMan>(7, b => b.CutScene.SetActive(false));
        Assert.False(birth == null || birth.CutScene.activeSelf);

        // Day 8 is the birth: after 4 frames the cut scene plays, the camera and UI hide, and Kid
        // becomes 1.
        birth = Load<BabyCutMan>(8, b => b.CutScene.SetActive(false));
        Host.Run(4, 0.1f);
        Assert.True(birth.CutScene.activeSelf);
        Assert.False(birth.DefCam.activeSelf || birth.Ui.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Kid"));
        // 141 more frames (about 14.1 s) bring the camera and UI back and the component removes
        // itself; loading day 9 then destroys it straight away.
        Host.Run(141, 0.1f);
        Assert.True(birth.DefCam.activeSelf && birth.Ui.activeSelf);
        Assert.True(birth == null);
        Assert.True(Load<BabyCutMan>(9) == null);

        KidGrow grow = null;
        // Days 9 to 13 show the baby with the kid hidden; day 14 reverses that and sets KidGrow to
        // 1.
        for (int day = 9; day <= 14; day++)
        {
            grow = Load<KidGrow>(day, g => g.Kid.SetActive(false));
            Assert.Equal(day < 14, !grow.Kid.activeSelf && grow.Baby.activeSelf);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("KidGrow"));
        Assert.False(grow.BabyTkht.activeSelf);
        // With KidGrow set, bachebaql is expected to show its bachetkht.
        var bed = Make<bachebaql>(b => b.bachetkht.SetActive(false));
        Host.Run(1, 0.1f);
        Assert.True(bed.bachetkht.activeSelf);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// Builds two missions: index 0 pays 60 xp for 2 Choob with no level need, and index 1 needs
    /// level 5. It also creates a paperMissionBoy and stores it in paper, replacing the one from
    /// any earlier call.
    /// </summary>
    MissionBache Board(int day)
    {
        var board = Load<MissionBache>(day, m =>
        {
            m.miXp = new[] { 60, 90 };
            m.tedad = new[] { 2, 1 };
            m.itemName = new[] { "Choob", "Sang" };
            m.lvlNeed = new[] { 0, 5 };
            m.lvlTaqsim = new[] { 3, 3 };
            m.noeTool = new[] { 2, 1 };
            m.Text = Many<Text>(2);
            m.tedadText = Many<Text>(2);
            m.Btns = Many<Button>(2);
            m.doing = "On a mission";
            m.pics = Hidden(2);
            m.paper.SetActive(false);
        });
        paper = Make<paperMissionBoy>(p => { p.pics = Hidden(2); p.paper.SetActive(false); });
        Host.Run(1, 0.1f);
        return board;
    }

    paperMissionBoy paper;

    [Fact]
    public void AMissionPaysTheKidOnALaterDay()
    {
        PlayerPrefs.SetString("Zabane Bazi", "English");
        // Level 2 with 100 xp shows "Xp 100/150". After the mission's 60 xp the total of 160
        // passes 150, leaving 10 xp at level 3 with a target of 200.
        PlayerPrefs.SetInt("boy-level", 2);
        PlayerPrefs.SetInt("Boy-xp", 100);
        PlayerPrefs.SetInt("TabarBoy", 4);
        MissionBache board = Board(3);
        Assert.Equal("Lvl 2        Xp 100/150", board.lvlXp.text);
        Assert.Equal("x2   xp60", board.tedadText[0].text);
        Assert.False(board.Btns[1].interactable);
        Assert.Equal("Need Lvl 5 To Unlock", board.Text[1].text);

        // Selecting mission 0 on Day 3 marks it in progress, disables its button, and shows the
        // paper and picture 0.
        board.SelectMission(0);
        Assert.Equal("On a mission", board.Text[0].text);
        Assert.False(board.Btns[0].interactable);
        Assert.True(board.paper.activeSelf && board.pics[0].activeSelf);

        // Reloading on the same Day keeps the mission running and pays nothing yet.
        board = Board(3);
        Assert.Equal("On a mission", board.Text[0].text);
        Assert.True(paper.paper.activeSelf && paper.pics[0].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Choob"));

        // On Day 4 the mission pays out: Choob becomes 4, and level and xp roll over as worked out
        // above.
        board = Board(4);
        Assert.Equal(4, PlayerPrefs.GetInt("Choob"));
        Assert.Equal(3, PlayerPrefs.GetInt("boy-level"));
        Assert.Equal("Lvl 3        Xp 10/200", board.lvlXp.text);
        Assert.Equal("Mission Completed", board.Text[0].text);
        Assert.False(paper.paper.activeSelf);

        // Day 5 pays nothing more, so Choob and Boy-xp keep their Day 4 values.
        Board(5);
        Assert.Equal(4, PlayerPrefs.GetInt("Choob"));
        Assert.Equal(10, PlayerPrefs.GetInt("Boy-xp"));
    }

    [Fact]
    public void TheKidLooksLikeItsMotherAndSleepsAtNight()
    {
        // With Anna Gift Ezd set, KidEyes is expected to pick AnnaEye.
        PlayerPrefs.SetInt("Anna Gift Ezd", 1);
        PlayerPrefs.SetInt("boy-level", 7);
        PlayerPrefs.SetInt("KidColor", 1);
        PlayerPrefs.SetInt("avalinSaat", 1);
        // Hour 21 puts the clock at night for the first checks.
        PlayerPrefs.SetInt("Hours", 21);
        Clock clock = Make<Clock>(c => c.LightCam.gameObject.AddComponent<Animator>());
        var kid = new GameObject("Kid");
        kid.AddComponent<Animator>();
        animationFloat turn = kid.AddComponent<animationFloat>();
        KidSize size = kid.AddComponent<KidSize>();
        size.kid = true;
        Host.Wire(kid.AddComponent<PelkMona>());
        RaftarZanesh walk = Host.Wire(kid.AddComponent<RaftarZanesh>());
        walk.enabled = false;
        KidAfterFood afterFood = kid.AddComponent<KidAfterFood>();
        afterFood.enabled = false;
        afterFood.MoveSpots = new[] { new GameObject("Chair").transform, new GameObject("Door").transform };
        afterFood.MoveSpots[1].position = new Vector3(1f, 0f, 0f);
        afterFood.Speed = 5f;
        (walk.MoveSpots, walk.Wait) = (afterFood.MoveSpots, new int[4]);
        var eyes = Make<KidEyes>();
        var shirt = Make<RngPostKid>(r => { r.save = "KidColor"; r.colors = new[] { Color.white, Color.red }; r.Parts = Many<SpriteRenderer>(2); });
        var baby = Make<KhabBaby>(b => { b.pelk = b.gameObject.AddComponent<pelk>(); Host.Wire(b.pelk); b.qalb.SetActive(false); });
        Collider2D player = new GameObject("Player") { tag = "Player" }.AddComponent<CapsuleCollider2D>();

        // After 6 frames the kid's x scale is negative, KidColor 1 picks colors[1] (red), and the
        // baby's pelk reports Dead, so touching it shows no qalb.
        Host.Run(6, 0.1f);
        Assert.Equal(new Vector3(-0.22f, 0.22f, 0.22f), kid.transform.localScale);
        Assert.Equal(0.22f, turn.zPos);
        Assert.Same(eyes.AnnaEye, eyes.BaseEye.sprite);
        Assert.Equal(Color.red, shirt.Parts[1].color);
        Assert.True(baby.pelk.Dead);
        baby.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.False(baby.qalb.activeSelf);

        // Turning KidAfterFood on moves the kid at speed 5 to the door spot at x 1 within 3
        // frames, where RaftarZanesh takes over and KidAfterFood disables itself.
        afterFood.enabled = true;
        Host.Run(3, 0.1f);
        Assert.Equal(afterFood.MoveSpots[1].position, kid.transform.position);
        Assert.True(walk.enabled);
        Assert.False(afterFood.enabled);

        // At hour 9 the baby wakes, and touching it shows qalb and plays Seda.
        clock.hours = 9;
        Host.Run(1, 0.1f);
        Assert.False(baby.pelk.Dead);
        baby.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.True(baby.qalb.activeSelf);
        Assert.True(baby.Seda.isPlaying);
        Assert.Empty(Host.errors);
    }
}
