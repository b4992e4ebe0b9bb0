/*
 * Plays the unicorn jumper from level select to the end flag. Level select reads the balloon count
 * from PlayerPrefs and saves the chosen level for the game scene, which reopens it. Unicorn builds
 * the player with a horn collider as child 0 and sparkles as child 1, and the tests reach both by
 * index. Land forces a collision carrying a vertical velocity; its sign decides whether a platform
 * or spikes react. Balloons, platforms, the kill line, spikes and the ad revive are each checked
 * through PlayerPrefs, active flags and rigidbody velocity.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J44UnicornJumperMiniGameTests : GameTest
{
    static UnicornAnim Unicorn()
    {
        return Make<UnicornAnim>(u =>
        {
            u.tag = "Player";
            u.gameObject.AddComponent<Rigidbody2D>();
            u.gameObject.AddComponent<Animator>();
            u.gameObject.AddComponent<AudioSource>();
            u.gameObject.AddComponent<BoxCollider2D>();
            u.speed = 500;
            // The horn is the collider balloons are triggered with below, and its Enemy tag
            // matters to the pickup.
            new GameObject("Horn") { tag = "Enemy" }.AddComponent<CircleCollider2D>().transform.SetParent(u.transform);
            new GameObject("Sparkles").transform.SetParent(u.transform);
        });
    }

    static T Prefab<T>(string name) where T : Component
    {
        return Host.Wire(Host.Prefab(name).AddComponent<T>());
    }

    static void Land(Component on, UnicornAnim unicorn, float fall = -5)
    {
        // The default fall of -5 is a downward landing. A positive value models touching a
        // platform while rising, which the third test expects to do nothing.
        on.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(unicorn.GetComponent<Collider2D>(), new Vector2(0, fall)));
    }

    [Fact]
    public void UnicornJumperMiniGame()
    {
        PlayerPrefs.SetInt("Badkonak", 5);
        GameObject[] levels = MapScene.Hidden("Level", 3), skies = MapScene.Hidden("Sky", 3);
        var highlight = new GameObject("Doresh");
        LvlSelectUni[] buttons = new LvlSelectUni[3];
        for (int i = 0; i < 3; i++)
        {
            buttons[i] = Make<LvlSelectUni>(b =>
            {
                b.gameObject.AddComponent<Button>().interactable = false;
                (b.Marhle, b.Sky, b.Doresh, b.AddMarhle, b.BadNeed) = (levels, skies, highlight, i, i * 5);
                b.transform.position = new Vector3(i, 0, 0);
            });
        }
        Host.Run(1, 0.1f);
        Assert.True(buttons[1].GetComponent<Button>().interactable);
        Assert.False(buttons[2].GetComponent<Button>().interactable || buttons[1].BadLock.activeSelf);
        // Selecting saves level 1, shows level 1 and sky 1, hides level 0, and moves the highlight
        // to the button's x of 1.
        buttons[1].Select();
        Assert.Equal(1, PlayerPrefs.GetInt("Level Unicorn"));
        Assert.True(levels[1].activeSelf && skies[1].activeSelf && !levels[0].activeSelf);
        Assert.Equal(1, highlight.transform.position.x);

        Host.NewScene("Unicorn");
        levels = MapScene.Hidden("Level", 3);
        // With biron set, the selector in the game scene reopens the level saved above instead of
        // waiting for a click.
        Make<LvlSelectUni>(b => (b.biron, b.Marhle, b.Sky) = (true, levels, MapScene.Hidden("Sky", 3)));
        var platform = Prefab<Platform>("Platform");
        platform.JumpForce = 20;
        var level = Make<PlatformGenerate>(g => (g.Platform, g.TedadPlatform, g.minY, g.MaxY, g.Map) = (new[] { platform.gameObject }, 5, 2, 4, true));
        var count = Make<TedadBadkonak>(t => t.gameObject.AddComponent<Text>());
        UnicornAnim unicorn = Unicorn();
        var end = Make<EndLvlUni>(e => e.Unicorn = unicorn.gameObject);
        var ad = Make<AdUnicorn>();
        Host.Run(1, 0.1f);
        Assert.True(levels[1].activeSelf);
        // TedadPlatform 5 yields five platform children, so index 4 is the last one.
        Assert.NotNull(level.transform.GetChild(4).GetComponent<Platform>());
        Assert.InRange(level.End.transform.position.y, 14, 24);

        unicorn.MoveRightDown();
        // Landing on the first platform sets the upward velocity to its JumpForce of 20.
        Land(level.transform.GetChild(0), unicorn);
        Host.Run(3, 0.1f);
        Assert.Equal(20, unicorn.GetComponent<Rigidbody2D>().velocity.y);
        Assert.True(unicorn.transform.position.x > 0 && unicorn.transform.position.y > 0);
        for (int i = 0; i < 3; i++)
        {
            GameObject balloon = Object.Instantiate(Prefab<badkonak>("Balloon").gameObject, Vector3.zero, Quaternion.identity);
            Host.Run(1, 0.1f);
            // Each balloon is triggered by the horn and destroyed, so three pickups make the
            // counter read 3.
            balloon.SendMessage("OnTriggerEnter2D", unicorn.transform.GetChild(0).GetComponent<Collider2D>());
            Assert.False(balloon);
        }
        Host.Run(1, 0.1f);
        Assert.Equal("3", count.GetComponent<Text>().text);

        // Reaching the end adds the 3 balloons to the saved 5, making 8. The ad then grants them
        // again: 11 saved, 6 counted, and the ad button hides.
        end.gameObject.SendMessage("OnTriggerEnter2D", unicorn.GetComponent<Collider2D>());
        Assert.Equal(8, PlayerPrefs.GetInt("Badkonak"));
        Assert.True(end.Win.activeSelf);
        Assert.False(unicorn.gameObject.activeSelf);
        ad.Request();
        ad.Show();
        Assert.Equal(11, PlayerPrefs.GetInt("Badkonak"));
        Assert.Equal(6, count.Tdad);
        Assert.False(end.btnAd.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AFallOrSpikesEndTheRunAndAnAdRevivesAboveTheKillLine()
    {
        UnicornAnim unicorn = Unicorn();
        Transform sparkles = unicorn.transform.GetChild(1);
        var kill = Make<KillUnicorn>(k =>
        {
            k.gameObject.AddComponent<EdgeCollider2D>();
            k.Unicorn = unicorn.gameObject;
            k.GameOver.SetActive(false);
        });
        var ad = Make<AdMivekhor>(a => a.unicorn = true);
        Host.Run(1, 0.1f);
        // At y -10 the unicorn is below the kill line. Losing it also unparents the sparkles,
        // which the revive reattaches.
        unicorn.transform.position = new Vector3(5, -10, 0);
        kill.gameObject.SendMessage("OnTriggerEnter2D", unicorn.GetComponent<Collider2D>());
        Assert.True(kill.GameOver.activeSelf);
        Assert.False(unicorn.gameObject.activeSelf);
        Assert.Null(sparkles.parent);

        ad.Request();
        ad.Show();
        // The revive puts the unicorn back at x 0 with an upward velocity of 70. It turns the kill
        // collider off until 10 steps have passed, so the unicorn is not caught again on the way
        // up.
        Assert.True(unicorn.gameObject.activeSelf && !kill.GameOver.activeSelf);
        Assert.Equal((0f, 70f), (unicorn.transform.position.x, unicorn.GetComponent<Rigidbody2D>().velocity.y));
        Assert.Same(unicorn.transform, sparkles.parent);
        Assert.False(kill.GetComponent<EdgeCollider2D>().enabled);
        Host.Run(10, 0.1f);
        Assert.True(kill.GetComponent<EdgeCollider2D>().enabled);

        var spikes = Make<SikhUnicorn>(s => (s.Unicorn, s.GameOver) = (unicorn.gameObject, kill.GameOver));
        // A rising contact with spikes does nothing. A falling one hides the unicorn, but the
        // game-over panel only appears after the 25-step wait.
        Land(spikes, unicorn, 5);
        Assert.True(unicorn.gameObject.activeSelf);
        Land(spikes, unicorn);
        Assert.False(unicorn.gameObject.activeSelf || kill.GameOver.activeSelf);
        Host.Run(25, 0.1f);
        Assert.True(kill.GameOver.activeSelf);
    }

    [Fact]
    public void OnlyAFallBouncesAndPlatformsBreakMoveAndAreCleanedUp()
    {
        UnicornAnim unicorn = Unicorn();
        var count = Make<TedadBadkonak>(t => t.gameObject.AddComponent<Text>());
        var platform = Make<Platform>(p => (p.JumpForce, p.Des) = (20, true));
        var balloon = Make<badkonak>(b => b.gameObject.AddComponent<BoxCollider2D>().tag = "Cow");
        var moving = Make<MovePlatform>(m => (m.speed, m.transform.position) = (10, new Vector3(29, 0, 0)));
        Host.Run(1, 0.1f);
        // Touching while rising leaves velocity at 0. The falling contact bounces at 20, plays the
        // jump sound, and destroys a platform that has Des set.
        Land(platform, unicorn, 3);
        Assert.Equal(0, unicorn.GetComponent<Rigidbody2D>().velocity.y);
        Land(platform, unicorn);
        Assert.Equal(20, unicorn.GetComponent<Rigidbody2D>().velocity.y);
        Assert.True(unicorn.GetComponent<AudioSource>().isPlaying);
        Assert.False(platform);

        // A Cow-tagged balloon hitting a platform is counted and destroyed without any unicorn
        // involved.
        Make<Platform>().gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(balloon.GetComponent<Collider2D>(), new Vector2(0, -1)));
        Assert.Equal(1, count.Tdad);
        Assert.False(balloon);

        Host.Run(3, 0.1f);
        Assert.True(moving.MoveLeft);
        // Starting at x 29 with speed 10, the platform has reversed and sits about 2 units to the
        // left.
        Assert.InRange(moving.transform.position.x, 26.9f, 27.1f);

        var cloud = new GameObject("Cloud");
        var piece = new GameObject("Piece") { tag = "Items" }.AddComponent<BoxCollider2D>();
        piece.transform.SetParent(cloud.transform);
        // DesPlatform destroys the parent of an Items-tagged piece, so the whole cloud goes.
        Make<DesPlatform>().gameObject.SendMessage("OnTriggerEnter2D", piece);
        Assert.False(cloud);
    }
}
