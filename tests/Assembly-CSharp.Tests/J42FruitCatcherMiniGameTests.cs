/*
 * Exercises the fruit-catcher mini game: paying to start, moving, catching fruit and thorns,
 * power-ups, ad revives, score milestones, and the skin, hat and ground shop. Catcher builds one
 * hidden Spawns object holding the fruit, spell and log spawners and stores it in spawns, which
 * the tests switch on or hand to PlayMiveKhor. Touch calls a trigger by message rather than
 * through physics; its GameObject overload first spawns a copy and runs a frame. Scores, coins, xp
 * and purchases are all checked through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J42FruitCatcherMiniGameTests : GameTest
{
    /// <summary>
    /// Each Catcher call sets this, and it is read later in the same test.
    /// </summary>
    GameObject spawns;

    /// <summary>
    /// Runs setUp right after adding T to a prefab object, so the prefab holds its settings before
    /// anything copies it.
    /// </summary>
    static T Prefab<T>(string name, System.Action<T> setUp) where T : Component
    {
        T c = Host.Wire(Host.Prefab(name).AddComponent<T>());
        setUp(c);
        return c;
    }

    static GameObject Fruit(bool food, int score)
    {
        // Fruit and thorns share the "Fruit" tag, which the revive test counts.
        return Prefab<MiveComeDown>(food ? "Fruit" : "Thorn", f => { f.food = food; f.Score = score; f.tag = "Fruit"; }).gameObject;
    }

    static GameObject Spell(System.Action<SpellsMivekhor> kind)
    {
        return Prefab("Spell", kind).gameObject;
    }

    MiveKhorMovement Catcher(params GameObject[] spells)
    {
        spawns = new GameObject("Spawns");
        spawns.SetActive(false);
        var fruits = spawns.AddComponent<SpawnMivePive>();
        fruits.MivePive = new[] { Fruit(true, 5) };
        var spellSpawner = spawns.AddComponent<SpellSpawner>();
        spellSpawner.spells = spells;
        spellSpawner.Adad = 4;
        var logs = spawns.AddComponent<SpawnChoob>();
        logs.Choob = new[] { new GameObject("Choob") };
        logs.Choob[0].SetActive(false);
        return Make<MiveKhorMovement>(m =>
        {
            m.tag = "Player";
            m.gameObject.AddComponent<Rigidbody2D>();
            m.gameObject.AddComponent<Animator>();
            m.gameObject.AddComponent<BoxCollider2D>();
            // The base speed is 200; the power-up test expects 400 after a speed-up and 100 after
            // a slow-down.
            m.speed = 200;
            m.Spawner = spawns;
            (m.mivespawner, m.spelspawn, m.chobspawner) = (fruits, spellSpawner, logs);
            foreach (GameObject p in new[] { m.SpeedPartcl, m.yopspartcle, m.doublepartcl })
            {
                p.AddComponent<ParticleSystem>();
            }
            m.GameOver.SetActive(false);
        });
    }

    static void Touch(Component thing, MiveKhorMovement catcher)
    {
        thing.gameObject.SendMessage("OnTriggerEnter2D", catcher.GetComponent<Collider2D>());
    }

    /// <summary>
    /// Instantiates from the prefab and runs one frame so the copy gets a frame of its own before
    /// the touch.
    /// </summary>
    static void Touch(GameObject prefab, MiveKhorMovement catcher)
    {
        GameObject made = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        Host.Run(1, 0.1f);
        Touch(made.transform, catcher);
    }

    static RewardMiveKhor Reward(int need)
    {
        return Make<RewardMiveKhor>(r =>
        {
            r.name = "Reward" + need;
            r.gameObject.AddComponent<Button>();
            r.transform.SetParent(new GameObject("Rewards").AddComponent<AudioSource>().transform);
            (r.NameScore, r.ScoreNeed, r.SekeReward, r.XpReward) = ("HighScoreMive", need, 200, 30);
        });
    }

    /// <summary>
    /// Sets the key name, the index num, the price, and whether this is a hat (Custom) slot or a
    /// ground (zamin) slot.
    /// </summary>
    static BuyOrSlctSkin Slot(string name, int num, int price, bool custom = false, bool ground = false)
    {
        return Make<BuyOrSlctSkin>(s => { (s.name, s.num, s.price, s.Custom, s.zamin) = (name, num, price, custom, ground); });
    }

    static SpriteRenderer[] Renderers(int count)
    {
        var parts = new SpriteRenderer[count];
        for (int i = 0; i < count; i++)
        {
            parts[i] = new GameObject("Part" + i).AddComponent<SpriteRenderer>();
        }
        return parts;
    }

    [Fact]
    public void FruitCatcherMiniGame()
    {
        PlayerPrefs.SetInt("Coin", 250);
        PlayerPrefs.SetInt("HighScoreMive", 3);
        MiveKhorMovement catcher = Catcher();
        var score = Make<ShowScore>(s => { s.gameObject.AddComponent<Text>(); s.esm = "MiveKhorScore"; });
        var play = Make<PlayMiveKhor>(p => { p.PolLazm = 100; p.Spawns = spawns; });
        Host.Run(1, 0.1f);
        // Shows the saved coins over the 100 entry price.
        Assert.Equal("250/100", play.txt.text);

        // Starting costs 100, so 250 leaves 150.
        play.PlayGame();
        Assert.Equal(150, PlayerPrefs.GetInt("Coin"));
        Assert.False(play.Menu.activeSelf);
        catcher.MoveRightDown();
        Host.Run(20, 0.1f);
        catcher.MoveRightUp();
        Assert.InRange(catcher.transform.position.x, 11.8f, 14f);
        // The spawned fruit's 5 plus 7 makes 12; the thorn then ends the round, raising
        // HighScoreMive from 3 to 12 and hiding the spawners.
        Touch(Object.FindObjectOfType<MiveComeDown>(), catcher);
        Touch(Fruit(true, 7), catcher);
        Touch(Fruit(false, 0), catcher);
        Host.Run(1, 0.1f);
        Assert.Equal("12", score.GetComponent<Text>().text);
        Assert.Equal(12, PlayerPrefs.GetInt("HighScoreMive"));
        Assert.True(catcher.GameOver.activeSelf);
        Assert.False(spawns.activeSelf);

        RewardMiveKhor reward = Reward(10);
        Host.Run(1, 0.1f);
        // 12 reaches the need of 10, so the claim pays 200 coins (150 + 200 = 350) and 30 xp,
        // shows tik and removes the Button.
        reward.jaiizeBgir();
        Assert.Equal((350, 30), (PlayerPrefs.GetInt("Coin"), PlayerPrefs.GetInt("xp")));
        Assert.True(reward.tik.activeSelf);
        Assert.Null(reward.GetComponent<Button>());

        var skin = Make<SkinMive>(s => { s.Parts = Renderers(8); s.sar = s.badan = s.dahan = s.pa = s.pelk = MapScene.Sprites("Skin", 3); });
        BuyOrSlctSkin slot = Slot("Skin2", 2, 300);
        Host.Run(1, 0.1f);
        // The first select buys Skin2 for 300 (350 - 300 = 50) and records ForokhteSkin2; the
        // second equips it, putting sar[2] on part 0 and marking the slot yellow.
        slot.select();
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("ForokhteSkin2"));
        Assert.False(slot.Seke);
        slot.select();
        Host.Run(1, 0.1f);
        Assert.Same(skin.sar[2], skin.Parts[0].sprite);
        Assert.Equal(Color.yellow, slot.Doresh.color);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void PowerUpsSpeedUpSlowDownOrDoubleForAWhile()
    {
        MiveKhorMovement catcher = Catcher(Spell(s => s.speedUp = true));
        spawns.SetActive(true);
        // After 42 frames a speed-up is expected to be out. It doubles speed to 400, and 50 frames
        // later speed is back to 200.
        Host.Run(42, 0.1f);
        Touch(Object.FindObjectOfType<SpellsMivekhor>(), catcher);
        Assert.Equal(400, catcher.speed);
        Host.Run(50, 0.1f);
        Assert.Equal(200, catcher.speed);
        Touch(Spell(s => s.SpeedDown = true), catcher);
        Assert.Equal(100, catcher.speed);

        // With double on, a 5-point fruit scores 10, and a thorn hitting the tree-tagged ground
        // adds 4 for 14. After 60 frames the double has worn off, so the next fruit adds a plain 5
        // for 19.
        Touch(Spell(s => s.Double = true), catcher);
        Touch(Fruit(true, 5), catcher);
        Assert.Equal(10, PlayerPrefs.GetInt("MiveKhorScore"));
        var ground = new GameObject("Ground") { tag = "tree" }.AddComponent<BoxCollider2D>();
        GameObject thorn = Object.Instantiate(Fruit(false, 0), Vector3.zero, Quaternion.identity);
        Host.Run(1, 0.1f);
        thorn.SendMessage("OnTriggerEnter2D", ground);
        Assert.Equal(14, PlayerPrefs.GetInt("MiveKhorScore"));
        Host.Run(60, 0.1f);
        Touch(Fruit(true, 5), catcher);
        Assert.Equal(19, PlayerPrefs.GetInt("MiveKhorScore"));
        Touch(Prefab<XpMiveKhor>("Xp", x => x.Adad = 7).gameObject, catcher);
        Assert.Equal(7, PlayerPrefs.GetInt("xp"));
    }

    [Fact]
    public void AnAdRevivesTheCatcherUntilTheSeventhFall()
    {
        MiveKhorMovement catcher = Catcher(Spell(s => s.speedUp = true));
        spawns.SetActive(true);
        var ad = Make<AdMivekhor>();
        Host.Run(1, 0.1f);
        // Six times over, a thorn ends the run and the ad revives it, and each revive raises the
        // count of Fruit-tagged objects by one.
        for (int i = 0; i < 6; i++)
        {
            Touch(Fruit(false, 0), catcher);
            Assert.True(catcher.GameOver.activeSelf);
            ad.Request();
            Assert.True(ad.btn.interactable);
            int fallen = GameObject.FindGameObjectsWithTag("Fruit").Length;
            ad.Show();
            Assert.False(catcher.GameOver.activeSelf);
            Assert.Equal(fallen + 1, GameObject.FindGameObjectsWithTag("Fruit").Length);
        }
        // After 151 frames the log spawner's Choob appears and Ad is still true; the seventh thorn
        // then clears both Ad and req.
        Host.Run(151, 0.1f);
        Assert.True(spawns.GetComponent<SpawnChoob>().Choob[0].activeSelf);
        Assert.True(catcher.Ad);
        Touch(Fruit(false, 0), catcher);
        Assert.False(catcher.Ad || catcher.req);
    }

    [Fact]
    public void AMilestoneRewardPaysOnlyWhenReachedAndStaysClaimed()
    {
        PlayerPrefs.SetInt("HighScoreMive", 10);
        RewardMiveKhor far = Reward(20), near = Reward(10);
        Host.Run(1, 0.1f);
        // The need of 20 is above the high score of 10, so far pays nothing and is not marked
        // yellow, while near is.
        far.jaiizeBgir();
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.NotEqual(Color.yellow, far.Doresh.color);
        Assert.Equal(Color.yellow, near.Doresh.color);
        near.jaiizeBgir();

        // After near has been claimed and the scene reloaded, it shows tik, hides jaizeha and has
        // no Button.
        Host.NewScene("MiniGame");
        near = Reward(10);
        Host.Run(1, 0.1f);
        Assert.True(near.tik.activeSelf && !near.jaizeha.activeSelf);
        Assert.Null(near.GetComponent<Button>());
    }

    [Fact]
    public void ADearSkinStaysUnboughtAndHatAndGroundSlotsDressTheirParts()
    {
        PlayerPrefs.SetInt("Coin", 100);
        PlayerPrefs.SetInt("ForokhteZamin1", 1);
        var hats = Make<MangeCustomMive>(c => c.Custom = MapScene.Sprites("Skin", 3));
        var ground = Make<ZaminManage>(z => { z.Parts = Renderers(7); z.skin = MapScene.Sprites("Skin", 3); });
        // Hat1 costs 101 against 100 coins, so it stays unbought with a red price. Hat2 costs
        // exactly 100 and empties the coins. Zamin1 is already owned through ForokhteZamin1, so
        // its 500 price is never charged.
        BuyOrSlctSkin dear = Slot("Hat1", 1, 101, custom: true), hat = Slot("Hat2", 2, 100, custom: true), floor = Slot("Zamin1", 1, 500, ground: true);
        Host.Run(1, 0.1f);
        dear.select();
        Assert.False(dear.kharide);
        Assert.Equal(Color.red, dear.PriceTxt.color);
        Assert.Equal(100, PlayerPrefs.GetInt("Coin"));
        hat.select();
        hat.select();
        floor.select();
        Host.Run(1, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        // Hat slot num 2 puts Custom[2] on Part, and ground slot num 1 puts skin[1] on Parts[6].
        Assert.Same(hats.Custom[2], hats.Part.sprite);
        Assert.Same(ground.skin[1], ground.Parts[6].sprite);
        Assert.Equal(Color.yellow, floor.Doresh.color);
    }
}
