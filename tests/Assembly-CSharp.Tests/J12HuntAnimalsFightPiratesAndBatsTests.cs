/*
 * Drives combat through one player built by Armed and foes built by Foe, calling component methods
 * and sending Unity messages by hand in place of real physics contacts. Foe puts a component on
 * the Animals layer with an Animator, Rigidbody2D, CircleCollider2D and any extra parts. When the
 * component is an AnimalHealth, Foe also sets its health, xp, drop and spawn day and hides its
 * effect objects, all before the caller's setUp runs. Each test then swings, reads PlayerPrefs
 * keys back and reloads the Map scene to check the day-based rules.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J12HuntAnimalsFightPiratesAndBatsTests : GameTest
{
    /// <summary>
    /// Layer index of the player's body; PirateMove and RandomMove get the mask 1 &lt;&lt; Body so
    /// their attack checks find the player.
    /// </summary>
    static readonly int Body = LayerMask.NameToLayer("Body");

    static T Foe<T>(string name, float x, System.Action<T> setUp, params System.Type[] parts) where T : Component
    {
        return MapScene.Make<T>(name, foe =>
        {
            foe.gameObject.layer = ArmedPlayer.Animals;
            foe.transform.position = new Vector3(x, 0, 0);
            // Every foe gets the same three parts, then the caller's extra types; each added
            // component is wired by Host before setUp sees it.
            foreach (System.Type part in new[] { typeof(Animator), typeof(Rigidbody2D), typeof(CircleCollider2D) }.Concat(parts))
            {
                Host.Wire(foe.gameObject.AddComponent(part));
            }
            if (foe is AnimalHealth health)
            {
                health.MaxHealth = 50;
                health.Xp = 7;
                health.AchivName = name;
                health.SpawnDay = 2;
                health.ItemDrop = Host.Prefab("Meat");
                // Bleeding carries a one-second DestroyAfterSec that starts disabled; the hunt
                // test checks the bleeding object is gone after the deer dies.
                health.bleeding.AddComponent<DestroyAfterSec>().Secs = 1;
                health.bleeding.GetComponent<DestroyAfterSec>().enabled = false;
                // Bleeding, Pelk and DieParticl start hidden so asserts such as Pelk.activeSelf
                // show when a hit or death turns them on.
                System.Array.ForEach(new[] { health.bleeding, health.Pelk, health.DieParticl }, hidden => hidden.SetActive(false));
            }
            // setUp runs last, so it can override the defaults set above, such as MaxHealth 50 or
            // the Animals layer.
            setUp?.Invoke(foe);
        });
    }

    static Player Armed(int day)
    {
        // Day is saved before anything is built; the hunt test later expects this same value under
        // DeerDead Day.
        PlayerPrefs.SetInt("Day", day);
        Make<AgroAttack>();
        Player player = ArmedPlayer.Make();
        player.gameObject.layer = Body;
        player.gameObject.AddComponent<PlayerChckAnimal>();
        player.gameObject.AddComponent<PlyrChecjBat>();
        player.selahBTN();
        return player;
    }

    /// <summary>
    /// Returns the object's first Collider2D, which is passed as the argument of the faked trigger
    /// and collision messages.
    /// </summary>
    static Collider2D Hit(Component of) => of.GetComponent<Collider2D>();

    [Fact]
    public void HuntAnimalsFightPiratesAndBats()
    {
        PlayerPrefs.SetInt("AdSkill", 1);
        Player player = Armed(5);
        // The deer stands at x 1 and the pirate at x 0, both within reach of one swing.
        AnimalHealth deer = Foe<AnimalHealth>("Deer", 1, d => d.tag = "animal", typeof(RandomMove), typeof(CheckAnimal));
        PirateHealth pirate = Foe<PirateHealth>("Pirate", 0, p =>
        {
            p.gameObject.layer = ArmedPlayer.Pirates;
            p.MaxHealth = 40;
            PirateMove move = p.GetComponent<PirateMove>();
            move.Target = player.gameObject;
            move.layer = 1 << Body;
            move.attackRange = 1;
            move.Damage = 10;
        }, typeof(PirateMove));
        // One 0.1 s step lets start-up run; the deer's RandomMove is expected to stay off until
        // the player's trigger reaches it.
        Host.Run(1, 0.1f);
        Assert.False(deer.GetComponent<RandomMove>().enabled);
        // Faking the player's trigger on the deer's collider should switch on both RandomMove and
        // the deer's AnimalHealth.
        player.gameObject.SendMessage("OnTriggerEnter2D", Hit(deer));
        Assert.True(deer.GetComponent<RandomMove>().enabled && deer.enabled);

        // One swing hits both foes: deer 50 - 30 = 20 and pirate 40 - 30 = 10, and the spawned
        // floating number reads 30.
        ArmedPlayer.Swing(player);
        Assert.Equal(20, deer.currentHealth);
        Assert.Equal(10, pirate.currentHealth);
        Assert.Equal("30", GameObject.Find("DamageFloat(Clone)").GetComponent<FloatingNumber>().txt.text);
        // The pirate is within attackRange 1 and has begun its attack animation; sending Attack
        // applies Damage 10, so the player goes from 100 to 90.
        Assert.True(pirate.GetComponent<Animator>().GetBool("attck"));
        pirate.gameObject.SendMessage("Attack");
        Assert.Equal(90, player.GetComponent<PlayerHealthStafs>().CurHealth);

        ArmedPlayer.Swing(player);
        // A destroyed Unity object compares as false, so this checks that the second swing
        // destroyed the pirate; the deer only shows Pelk and dies on the third swing.
        Assert.False(pirate);
        Assert.True(deer.Pelk.activeSelf);
        ArmedPlayer.Swing(player);
        Assert.False(deer);
        Assert.NotNull(GameObject.Find("Meat(Clone)"));
        // The deer's death adds its Xp of 7 and saves day 5 under the key built from AchivName
        // followed by Dead Day.
        Assert.Equal(7, PlayerPrefs.GetInt("xp"));
        Assert.Equal(5, PlayerPrefs.GetInt("DeerDead Day"));
        Host.Run(5, 0.1f);
        Assert.False(deer.bleeding);
        Assert.Empty(Host.errors);
        // With death saved on day 5, the reloaded deer is expected to stay inactive on day 6 and
        // to appear on day 7, two days later, consistent with SpawnDay 2.
        foreach (int day in new[] { 6, 7 })
        {
            Host.NewScene("Map");
            PlayerPrefs.SetInt("Day", day);
            deer = Foe<AnimalHealth>("Deer", 1, null);
            Host.Run(1, 0.1f);
            Assert.Equal(day == 7, deer.gameObject.activeSelf);
        }
    }

    [Fact]
    public void BatTouchInfectsForThreeDaysAndHalvesWeaponDamage()
    {
        Player player = Armed(4);
        AnimalHealth bat = Foe<AnimalHealth>("Bat", 1, b =>
        {
            b.tag = "Enemy";
            // MaxHealth 15 here, so the swing trace below is 15 - 10 = 5 and then death.
            b.prande = true;
            b.MaxHealth = 15;
            b.GetComponent<batMove>().Crona = true;
            b.GetComponent<batMove>().Damage = 5;
        }, typeof(batMove), typeof(checkBat));
        Host.Run(1, 0.1f);
        Assert.False(bat.GetComponent<batMove>().enabled);
        player.gameObject.SendMessage("OnTriggerEnter2D", Hit(bat));
        Assert.True(bat.GetComponent<batMove>().enabled);
        // A Collision2D is built around the player's collider so the bat's collision handler runs
        // without physics; the bite takes Damage 5 (100 to 95), sets crona, shows CronaIcon and
        // saves day 4 as CronaDay.
        bat.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Hit(player), Vector2.zero));
        Assert.Equal(95, player.GetComponent<PlayerHealthStafs>().CurHealth);
        Assert.True(player.crona && player.CronaIcon.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("CronaDay"));

        // While crona is set, a swing takes 10 from the bat, leaving 5; the next swing kills it
        // and raises the Bat counter to 1.
        ArmedPlayer.Swing(player);
        Assert.Equal(5, bat.currentHealth);
        ArmedPlayer.Swing(player);
        Assert.False(bat);
        Assert.Equal(1, PlayerPrefs.GetInt("Bat"));
        // CronaDay 4 stays saved across the reloads: the infection is expected to show on day 6
        // without Vaxan, to be gone by day 7, and to be absent on day 6 with Vaxan 1, so day +
        // vaccine == 6 picks out the one case where it shows.
        foreach ((int day, int vaccine) in new[] { (6, 0), (7, 0), (6, 1) })
        {
            Host.NewScene("Map");
            PlayerPrefs.SetInt("Vaxan", vaccine);
            player = Armed(day);
            Host.Run(11, 0.1f);
            Assert.Equal(day + vaccine == 6, player.crona && player.CronaPArtcle.activeSelf);
        }
    }

    [Fact]
    public void KillingTheBossSetsMarBossOnce()
    {
        Player player = Armed(3);
        // A boss with MaxHealth 40 that BossHealBarr reports on; three swings kill it.
        AnimalHealth boss = Foe<AnimalHealth>("Boss", 1, b => { b.prande = b.BossFight = true; b.MaxHealth = 40; });
        var bar = Make<BossHealBarr>();
        Host.Run(1, 0.1f);
        ArmedPlayer.Swing(player);
        // Half the bar is left after one swing, so that swing took 20 of the 40.
        Assert.Equal(0.5f, bar.heal.fillAmount);
        ArmedPlayer.Swing(player);
        ArmedPlayer.Swing(player);
        Assert.Equal(1, PlayerPrefs.GetInt("MarBoss"));
        // The boss death sets MarBoss, plays the die animation and death particles, and adds the
        // default Xp 7 from Foe.
        Assert.True(boss.animboss.GetBool("die") && boss.DieParticl.activeSelf);
        Assert.Equal(7, PlayerPrefs.GetInt("xp"));
    }

    [Fact]
    public void HostileAnimalChasesAndBites()
    {
        Player player = Armed(3);
        AnimalHealth boar = Foe<AnimalHealth>("Boar", 4, b =>
        {
            RandomMove move = b.GetComponent<RandomMove>();
            move.Agro = true;
            move.Target = player.gameObject;
            move.speedAgro = 5;
            move.layer = 1 << Body;
            move.attackRange = 1;
            move.Damage = 8;
            // worldPositionStays false puts attckPoint at its local offset under the boar, so the
            // attack range is measured from the boar.
            move.attckPoint.SetParent(b.transform, false);
        }, typeof(RandomMove));
        Host.Run(1, 0.1f);
        // Sending the player's collider into AgroAttack's trigger starts the chase.
        Object.FindObjectOfType<AgroAttack>().gameObject.SendMessage("OnTriggerEnter2D", Hit(player));
        // The boar starts at x 4 and is not attacking after 0.5 s, but it is after 1 s in all; its
        // bite then takes Damage 8, from 100 to 92.
        Host.Run(5, 0.1f);
        Assert.False(boar.GetComponent<Animator>().GetBool("attck"));
        Host.Run(5, 0.1f);
        Assert.True(boar.GetComponent<Animator>().GetBool("attck"));
        boar.gameObject.SendMessage("Attack");
        Assert.Equal(92, player.GetComponent<PlayerHealthStafs>().CurHealth);
    }
}
