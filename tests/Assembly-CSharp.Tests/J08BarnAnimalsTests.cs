/*
 * Tests barn animals, feeders, milking and the helper robots, mostly through saved PlayerPrefs
 * keys. Animal builds a cow (GetMilk) or sheep (SheepHarvst) with a tag-named drop prefab whose
 * collider starts disabled. It names the animal's feeder reference "Feeder1", matching the
 * "Feeder1feed day" key the tests set. Feeder builds a tagged PutFeeder inside a "Stall" parent
 * with its filled view hidden. Near sends a trigger message carrying a component's collider, and
 * Host.NewScene reloads the barn to check which state survives between loads.
 */
using UnityEngine;
using Xunit;

public class J08BarnAnimalsTests : GameTest
{
    static T Animal<T>(string name, string tag) where T : Component
    {
        return MapScene.Make<T>(name, animal =>
        {
            animal.tag = tag;
            animal.gameObject.AddComponent<Animator>();
            animal.gameObject.AddComponent<Rigidbody2D>();
            animal.gameObject.AddComponent<BoxCollider2D>();
            animal.gameObject.AddComponent<RandomMove>().speed = 3;
            GameObject drop = Host.Prefab(tag + "Drop");
            drop.AddComponent<BoxCollider2D>().enabled = false;
            // For the two types used, exactly one cast succeeds and the other is null. The
            // conditional then picks the matching yonje and drop fields.
            var cow = animal as GetMilk;
            var sheep = animal as SheepHarvst;
            (cow ? cow.yonje : sheep.yonje).name = "Feeder1";
            if (cow) cow.shir = drop; else sheep.PashmPrfb = drop;
        });
    }

    static void Near(Component by, Component what, string message = "OnTriggerStay2D")
    {
        by.gameObject.SendMessage(message, what.GetComponent<Collider2D>());
    }

    static PutFeeder Feeder(string name, bool hay)
    {
        return MapScene.Make<PutFeeder>(name, feeder =>
        {
            feeder.tag = "Feeder";
            feeder.yonje = hay;
            feeder.gameObject.AddComponent<BoxCollider2D>();
            feeder.YonjeObjct.SetActive(false);
            feeder.Empty = Host.Prefab("NoFeed");
            // The parent stall lets a test hide a feeder by deactivating its parent, as the
            // auto-feeder test does.
            feeder.transform.SetParent(new GameObject("Stall").transform);
        });
    }

    [Fact]
    public void BarnAnimals()
    {
        PlayerPrefs.SetInt("Day", 4);
        // One unit of "yonje" is owned. Filling the hay feeder spends it, shows YonjeObjct,
        // disables the feeder collider and gives 2 xp.
        PlayerPrefs.SetInt("yonje", 1);
        PutFeeder feeder = Feeder("Feeder1", true);
        var feederBtn = Make<FeederBtn>(f => f.btn.SetActive(false));
        Host.Run(1, 0.1f);
        Near(feederBtn, feeder);
        Assert.True(feederBtn.btn.activeSelf);
        feederBtn.QazaBzar();
        Assert.True(feeder.YonjeObjct.activeSelf && !feeder.GetComponent<Collider2D>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("yonje"));
        Assert.Equal(2, PlayerPrefs.GetInt("xp"));

        PlayerPrefs.SetInt("Day", 5);
        // On day 5 the barn is reloaded, and the cow now brings up the milk button.
        Host.NewScene("Barn");
        var milkBtn = Make<MilkBtn>(m => m.btn.SetActive(false));
        GetMilk cow = Animal<GetMilk>("Cow", "Cow");
        SheepHarvst sheep = Animal<SheepHarvst>("Sheep", "Sheep");
        Host.Run(1, 0.1f);
        Near(milkBtn, cow);
        Assert.True(milkBtn.btn.activeSelf);
        // Milking spawns the cow's drop with its collider off. Eleven 0.1 s frames later the
        // collider is on.
        milkBtn.Bedosh();
        Collider2D milk = GameObject.Find("CowDrop(Clone)").GetComponent<Collider2D>();
        Assert.False(milk.enabled);
        Host.Run(11, 0.1f);
        Assert.True(milk.enabled);
        // Bedosh is pressed again at the cow, the cow is then left, and the sheep is approached.
        // This Bedosh shears: it spawns the sheep's drop and hides Pashm. Over these presses xp
        // goes from 2 to 18.
        milkBtn.Bedosh();
        Near(milkBtn, cow, "OnTriggerExit2D");
        Near(milkBtn, sheep);
        milkBtn.Bedosh();
        Assert.NotNull(GameObject.Find("SheepDrop(Clone)"));
        Assert.False(sheep.Pashm.activeSelf);
        Assert.Equal(18, PlayerPrefs.GetInt("xp"));

        // On a fresh load the same day, the milked cow no longer shows the button.
        Host.NewScene("Barn");
        milkBtn = Make<MilkBtn>();
        cow = Animal<GetMilk>("Cow", "Cow");
        Host.Run(1, 0.1f);
        Near(milkBtn, cow);
        Assert.False(milkBtn.btn.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WoolRegrowsAfterFourCountedDays()
    {
        // The sheep is saved as sheared, and each day its feeder is saved as fed the day before.
        // Every day is loaded twice, so a second load on the same day must not count it again.
        // Pashmed stays true for days 6 to 8 and turns false on day 9, the fourth day.
        PlayerPrefs.SetInt("Sheeppashmesh", 1);
        for (int day = 6; day <= 9; day++)
        {
            PlayerPrefs.SetInt("Day", day);
            PlayerPrefs.SetInt("Feeder1feed day", day - 1);
            for (int load = 0; load < 2; load++)
            {
                Host.NewScene("Barn");
                SheepHarvst sheep = Animal<SheepHarvst>("Sheep", "Sheep");
                Host.Run(1, 0.1f);
                Assert.Equal(day < 9, sheep.Pashmed);
            }
        }
    }

    [Fact]
    public void AutoFeederFillsFeedersInShownStallsWithTheFeedOwned()
    {
        PlayerPrefs.SetInt("Day", 2);
        PlayerPrefs.SetInt("Don", 1);
        // Only one unit of "Don" is owned. The feeder in the hidden stall is skipped, the grain
        // feeder is filled and spends it, the hay feeder stays empty, and a NoFeed instance
        // appears.
        PutFeeder shut = Feeder("Shut", false), grain = Feeder("Grain", false), hay = Feeder("Hay", true);
        shut.transform.parent.gameObject.SetActive(false);
        var auto = Make<AoutoFeeder>(a => a.putCode = new[] { shut, grain, hay });
        Host.Run(1, 0.1f);
        auto.Aoutmat();
        Assert.True(grain.YonjeObjct.activeSelf && !hay.YonjeObjct.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Don"));
        Assert.NotNull(GameObject.Find("NoFeed(Clone)"));
    }

    [Fact]
    public void MilkingBotMilksEachUnmilkedCowAndComesHome()
    {
        // Two cows are owned and their feeder was fed on day 4. The bot visits each cow at speed
        // 10 and milks it for 16 xp in total, and its collider is enabled again at the end.
        PlayerPrefs.SetInt("Day", 5);
        PlayerPrefs.SetInt("Feeder1feed day", 4);
        PlayerPrefs.SetInt("Gav", 2);
        Make<MilkBtn>();
        GetMilk[] cows = { Animal<GetMilk>("Cow1", "Cow"), Animal<GetMilk>("Cow2", "Cow") };
        cows[1].transform.position = new Vector3(4, 0, 0);
        var bot = Make<BotShirDosh>(b =>
        {
            b.gameObject.AddComponent<Animator>();
            b.gameObject.AddComponent<BoxCollider2D>();
            b.Gav = cows;
            b.Esm = "Gav";
            b.Speed = 10;
        });
        Host.Run(30, 0.1f);
        Assert.Equal(16, PlayerPrefs.GetInt("xp"));
        Assert.True(bot.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void OwnedAnimalsShowAndHensLayTheDayAfterFeeding()
    {
        // Owning 1 "Gav" shows the first two of ManageBarn2's three pens. 2 "Morq" with adad 2
        // shows the coop pen.
        PlayerPrefs.SetInt("Day", 5);
        PlayerPrefs.SetInt("Gav", 1);
        PlayerPrefs.SetInt("Morq", 2);
        PlayerPrefs.SetInt("SlimePet", 2);
        GameObject[] pens = System.Array.ConvertAll(new int[4], _ => new GameObject());
        System.Array.ForEach(pens, pen => pen.SetActive(false));
        Make<ManageBarn2>(b => { b.Heyvon = "Gav"; b.HeyvonOYonjash = pens[..3]; });
        Make<CoopManage>(c => { c.Morq = pens[3]; c.adad = 2; });
        var need = Make<BarnNeed>(n => { n.esm = "Gav"; n.btn.interactable = false; });
        Make<SlimeManager>(s => { s.Slime = Host.Prefab("Slime"); s.Slime.tag = "Slime"; });
        // The hens' feeders were fed on days 3, 4 and 5, and today is day 5. Only the hen fed on
        // day 4 keeps its egg. The other two lose theirs and save 5 under "Egg<n>Egg ndare day",
        // while hen 4's key stays 0.
        EggHen[] hens = System.Array.ConvertAll(new[] { 3, 4, 5 }, fed =>
        {
            PlayerPrefs.SetInt(fed + "feed day", fed);
            return Make<EggHen>(hen => { hen.yonje.name = fed.ToString(); hen.Egg.name = "Egg" + fed; });
        });
        Host.Run(1, 0.1f);
        Assert.Equal(new[] { true, true, false, true }, System.Array.ConvertAll(pens, pen => pen.activeSelf));
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(hens, hen => (bool)hen.Egg));
        Assert.Equal(new[] { 5, 0, 5 }, System.Array.ConvertAll(new[] { 3, 4, 5 }, fed => PlayerPrefs.GetInt("Egg" + fed + "Egg ndare day")));
        // BarnNeed makes its button interactable and then destroys itself. The two owned slimes
        // are spawned and "SlimePetDay" is set to today.
        Assert.True(need.btn.interactable && !need);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Slime").Length);
        Assert.Equal(5, PlayerPrefs.GetInt("SlimePetDay"));
    }

    [Fact]
    public void AnimalSoundsStart()
    {
        AudioSource moo = Make<sedaHeyvonat>(s => s.gameObject.AddComponent<AudioSource>()).GetComponent<AudioSource>();
        GameObject tongue = Make<DogBreath>(d => d.zabon.AddComponent<AudioSource>().gameObject.SetActive(false)).zabon;
        var herd = Make<SedayGav>(s => s.seda = new[] { s.gameObject.AddComponent<AudioSource>() });
        bool panting = false;
        // Seventy 0.5 s frames (35 s) give the sound timers time to fire. The dog's tongue only
        // has to be seen active in some frame.
        for (int i = 0; i < 70; i++)
        {
            Host.Run(1, 0.5f);
            panting |= tongue.activeSelf;
        }
        Assert.True(panting && moo.isPlaying && herd.seda[0].isPlaying);
    }

    [Fact]
    public void AFeederNeverFilledCanBeFilledOnTheFirstDay()
    {
        // No feeding day is saved for Feeder1 and Day is never set, yet put still fills the feeder
        // and spends the hay.
        PlayerPrefs.SetInt("yonje", 1);
        PutFeeder feeder = Feeder("Feeder1", true);
        Host.Run(1, 0.1f);
        Assert.False(feeder.YonjeObjct.activeSelf);
        feeder.put();
        Assert.True(feeder.YonjeObjct.activeSelf && !feeder.GetComponent<Collider2D>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("yonje"));
    }
}
