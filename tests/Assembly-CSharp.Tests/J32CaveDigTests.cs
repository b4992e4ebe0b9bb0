/*
 * Tests the cave dig. CaveShop spends sang and choob and saves a finish day, the WorkPatrol worker
 * walks to the cave to dig, and on the finish day the cave is saved as built. Scene stores Day and
 * Hours, makes a Clock and builds the worker as one GameObject holding WorkPatrol, timeToOff and
 * WorkOff. Spot places a point on the x axis, and positions are checked by x alone: the cave sits
 * at x=4 and home at x=-3.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J32CaveDigTests : GameTest
{
    static Transform Spot(float x)
    {
        Transform spot = new GameObject("spot").transform;
        spot.position = new Vector3(x, 0, 0);
        return spot;
    }

    static WorkPatrol Scene(int day, int hours)
    {
        // Stored before Clock is made, since the clock is expected to start from them.
        PlayerPrefs.SetInt("Day", day);
        PlayerPrefs.SetInt("Hours", hours);
        PlayerPrefs.SetInt("avalinSaat", 1);
        Make<Clock>(c => c.LightCam.gameObject.AddComponent<Animator>());
        var go = new GameObject("Farhad");
        // The object stays inactive while components are added, so none of them wakes before
        // Speed, pos and the enabled flags are set.
        go.SetActive(false);
        go.AddComponent<Animator>();
        var patrol = Host.Wire(go.AddComponent<WorkPatrol>());
        patrol.Speed = 10;
        patrol.enabled = false;
        patrol.klng.SetActive(false);
        Host.Wire(go.AddComponent<timeToOff>());
        var off = Host.Wire(go.AddComponent<WorkOff>());
        off.Speed = 10;
        off.pos = Spot(-3);
        off.enabled = false;
        go.SetActive(true);
        return patrol;
    }

    static CaveWorking Cave(WorkPatrol worker) => Make<CaveWorking>(c =>
    {
        c.esm = "Cave";
        c.frhad = worker.gameObject;
        c.TimeOff = worker.GetComponent<timeToOff>();
        c.klng = worker.klng;
        // CaveWorking's move spot is at the same home x of -3 as WorkOff's.
        c.MoveSpots = new[] { Spot(-3) };
        c.Speed = 10;
        c.builded.SetActive(false);
        c.transform.position = new Vector3(4, 0, 0);
    });

    [Fact]
    public void CaveDig()
    {
        PlayerPrefs.SetInt("sang", 25);
        PlayerPrefs.SetInt("choob", 12);
        WorkPatrol worker = Scene(2, 10);
        CaveWorking cave = Cave(worker);
        var shop = Make<CaveShop>(s =>
        {
            s.ItemName = new[] { "sang", "choob" };
            s.ItemTxt = new[] { new GameObject("t0").AddComponent<Text>(), new GameObject("t1").AddComponent<Text>() };
            s.TedadItem = new int[2];
            // The cave needs 20 sang and 10 choob, and ItemTxt[0] shows the 20.
            s.tedadNeed = new[] { 20, 10 };
            s.Esm = "Cave";
            s.PatrolCode = worker;
            s.Noqat = new System.Collections.Generic.List<Transform> { Spot(2), Spot(4) };
            s.WorkingCode = cave.gameObject;
            s.tik.SetActive(false);
        });
        Host.Run(8, 0.1f);
        Assert.Equal("20", shop.ItemTxt[0].text);
        // Before any purchase the dig object stays hidden.
        Assert.False(cave.gameObject.activeSelf);

        // The buy takes 25-20=5 sang and 12-10=2 choob and saves CaveDay 6, which is Day 2 plus 4
        // here.
        shop.Buy();
        Assert.Equal(5, PlayerPrefs.GetInt("sang"));
        Assert.Equal(2, PlayerPrefs.GetInt("choob"));
        Assert.Equal(6, PlayerPrefs.GetInt("CaveDay"));
        Assert.True(shop.tik.activeSelf);
        Assert.False(shop.btns.activeSelf);
        // The worker is enabled and the shop UI closes. Later it stands at x=4 with klng shown and
        // the dig active, both WorkPatrol and timeToOff are off, and after more frames attack2 is
        // set.
        Host.Run(6, 0.1f);
        Assert.True(worker.enabled);
        Assert.False(shop.ShopUi.activeSelf);
        Host.Run(5, 0.1f);
        Assert.Equal(4f, worker.transform.position.x);
        Assert.True(worker.klng.activeSelf);
        Assert.True(cave.gameObject.activeSelf);
        Assert.False(worker.enabled || worker.GetComponent<timeToOff>().enabled);
        Host.Run(21, 0.1f);
        Assert.True(worker.GetComponent<Animator>().GetBool("attack2"));

        // Loading on Day 6, the saved CaveDay, finishes the dig: Cave 1, CaveWorking 0, builded
        // shown and the dig object hidden.
        Host.NewScene("Map");
        cave = Cave(Scene(6, 10));
        Host.Run(8, 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("Cave"));
        Assert.Equal(0, PlayerPrefs.GetInt("CaveWorking"));
        Assert.True(cave.builded.activeSelf);
        Assert.False(cave.gameObject.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WhileDiggingTheWorkerDigsByDayAndWalksHomeAtNine()
    {
        // An unfinished dig resumes from PlayerPrefs, and at hour 10 the worker is expected at the
        // cave, digging.
        PlayerPrefs.SetInt("CaveWorking", 1);
        PlayerPrefs.SetInt("CaveDay", 6);
        WorkPatrol worker = Scene(3, 10);
        CaveWorking cave = Cave(worker);
        Host.Run(8, 0.1f);
        Assert.Equal(4f, worker.transform.position.x);
        Assert.True(worker.klng.activeSelf);
        Assert.False(cave.btn.activeSelf);
        Assert.True(worker.GetComponent<Animator>().GetBool("attack2"));

        // Setting the hour to 21 sends the worker away until it ends inactive. Cave stays 0
        // because Day 3 is before CaveDay 6.
        Object.FindObjectOfType<Clock>().hours = 21;
        Host.Run(8, 0.1f);
        Assert.False(worker.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Cave"));
    }

    [Fact]
    public void WithoutADigTheWorkerGoesHomeAtEight()
    {
        // At 19:58 with no dig, the worker is still active after 8 frames. After 12 more it has
        // hidden the button and shop UI and ended inactive at home x=-3.
        PlayerPrefs.SetInt("Mins", 58);
        WorkPatrol worker = Scene(3, 19);
        var shift = worker.GetComponent<timeToOff>();
        Host.Run(8, 0.1f);
        Assert.True(worker.gameObject.activeSelf);
        Host.Run(12, 0.1f);
        Assert.False(shift.btn.activeSelf || shift.shopUi.activeSelf);
        Assert.False(worker.gameObject.activeSelf);
        Assert.Equal(-3f, worker.transform.position.x);
    }
}
