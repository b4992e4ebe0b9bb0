/*
 * Tests the dog companion. Dog builds a HapoFollow at a given x with its sound, blink and
 * collar-button parts, linked to the player, the joystick and the player's damage float, with
 * stars and ReviveBtn hidden so a knock-out is visible. The tests whistle the dog over, let it
 * attack through its Animal and Pirate masks, level it up, knock it out and revive it with an ad.
 * They also check that a saved knock-out and the dog house carry over from PlayerPrefs at load.
 */
using UnityEngine;
using Xunit;

public class J19TheDogTests : GameTest
{
    /// <summary>The dog at (x, 0), with what it carries: breath, barks, blink and the pet-collar button.</summary>
    static HapoFollow Dog(float x)
    {
        // A JoyStick2 must already exist, because asb is taken from it.
        JoyStick2 joy = Object.FindObjectOfType<JoyStick2>();
        return Make<HapoFollow>(h =>
        {
            GameObject dog = h.gameObject;
            dog.transform.position = new Vector3(x, 0, 0);
            h.attckPoint.SetParent(dog.transform);
            h.attckPoint.position = dog.transform.position;
            dog.AddComponent<Rigidbody2D>();
            dog.AddComponent<Animator>();
            dog.AddComponent<AudioSource>();
            dog.AddComponent<animationFloat>();
            Host.Wire(dog.AddComponent<DogBreath>()).zabon.AddComponent<AudioSource>();
            dog.AddComponent<sedaHeyvonat>();
            Host.Wire(dog.AddComponent<pelk>());
            Host.Wire(h.CollBtn.AddComponent<DecectFishSpot>());
            h.plyr = Object.FindObjectOfType<Player>().gameObject;
            h.asb = joy.Asb;
            h.speedAgro = 8;
            // layer finds animals and layer2 finds pirates.
            h.layer = 1 << LayerMask.NameToLayer("Animal");
            h.layer2 = 1 << LayerMask.NameToLayer("Pirate");
            h.FloatNum = h.dmgFloat = Object.FindObjectOfType<PlayerHealthStafs>().DamageFloat;
            h.stars.SetActive(false);
            h.ReviveBtn.SetActive(false);
        });
    }

    [Fact]
    public void TheDog()
    {
        // Dog Xp 45 is saved so that the asserts expect a single pirate hit to reach level 1, with
        // Dog Xp back at 0.
        PlayerPrefs.SetInt("Dog Xp", 45);
        J21WalkWithTheJoystickTests.Joystick();
        HapoFollow dog = Dog(10);
        var whistle = Make<sootHapo>(s => s.HapoCod = dog);
        Host.Run(1, 0.1f);
        whistle.soot();
        Assert.True(whistle.seda.isPlaying);
        // After 3 s the dog follows the player, stops between x 1.4 and 1.6 and has a localScale.x
        // of 0.36.
        Host.Run(30, 0.1f);
        Assert.True(dog.follow);
        Assert.InRange(dog.transform.position.x, 1.4f, 1.6f);
        Assert.Equal(0.36f, dog.transform.localScale.x, 3);

        // A bare pirate at (0, 1) on the Pirate layer is enough for the dog to start attacking
        // within one 0.1 s step.
        var pirate = new GameObject("Pirate") { layer = LayerMask.NameToLayer("Pirate") };
        pirate.AddComponent<CircleCollider2D>();
        pirate.AddComponent<PirateHealth>().MaxHealth = 20;
        pirate.transform.position = new Vector3(0, 1, 0);
        Host.Run(1, 0.1f);
        Assert.True(dog.Anim.GetBool("attck"));
        // The three animation events are sent in clip order; Attack takes 5 from the pirate, 20 to
        // 15.
        dog.gameObject.SendMessage("AttackBoolT");
        dog.gameObject.SendMessage("Attack");
        dog.gameObject.SendMessage("AttackBoolF");
        Assert.Equal(15, pirate.GetComponent<PirateHealth>().currentHealth);
        Assert.Equal(1, PlayerPrefs.GetInt("Dog Level"));
        Assert.Equal(0, PlayerPrefs.GetInt("Dog Xp"));
        Assert.True(dog.lvlPartcle.activeSelf);
        var card = Make<ShowLvlHapo>();
        Host.Run(1, 0.1f);
        Assert.Equal("Lvl 1", card.lvl.text);
        // Level 1 shows 0 of 130 xp on the card.
        Assert.Equal("Xp 0 / 130", card.xp.text);

        // 130 damage knocks the dog out: Hapo Dead is saved, stars and ReviveBtn show, and the
        // collar button hides.
        dog.TakeDamage(130);
        Assert.Equal(1, PlayerPrefs.GetInt("Hapo Dead"));
        Assert.True(dog.stars.activeSelf);
        Assert.True(dog.ReviveBtn.activeSelf);
        Assert.False(dog.CollBtn.activeSelf);
        var ad = Make<AdHapo>(a => a.hapo = dog);
        Host.Run(1, 0.1f);
        ad.Request();
        Assert.True(ad.btn.interactable);
        // The ad clears Hapo Dead, hides the knock-out UI and puts the dog back on the Pet layer.
        ad.Show();
        Assert.Equal(0, PlayerPrefs.GetInt("Hapo Dead"));
        Assert.False(dog.stars.activeSelf);
        Assert.False(dog.ReviveBtn.activeSelf);
        Assert.Equal(LayerMask.NameToLayer("Pet"), dog.gameObject.layer);
        // A second whistle dismisses the dog: follow turns off and the whistle plays at pitch 0.8.
        whistle.soot();
        Assert.False(dog.follow);
        Assert.Equal(0.8f, whistle.seda.pitch);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TheDogGoesOnlyForAHurtAnimalAndNotOnceThePlayerIsDead()
    {
        J21WalkWithTheJoystickTests.Joystick();
        HapoFollow dog = Dog(0);
        var animal = Make<AnimalHealth>(a =>
        {
            a.gameObject.layer = LayerMask.NameToLayer("Animal");
            a.gameObject.AddComponent<CircleCollider2D>();
            a.gameObject.AddComponent<Rigidbody2D>();
            a.gameObject.AddComponent<Animator>();
            Host.Wire(a.gameObject.AddComponent<RandomMove>());
            a.MaxHealth = 50;
        });
        Host.Run(2, 0.1f);
        Assert.False(dog.Anim.GetBool("attck"));
        // The dog ignores the animal at full health, attacks once it drops to 40, and stops after
        // the player dies from 500 damage.
        animal.currentHealth = 40;
        Host.Run(1, 0.1f);
        Assert.True(dog.Anim.GetBool("attck"));
        Object.FindObjectOfType<PlayerHealthStafs>().TakeDamage(500);
        Host.Run(1, 0.1f);
        Assert.False(dog.Anim.GetBool("attck"));
    }

    [Fact]
    public void ADownedDogStaysDownAfterReloadAndItsHouseShowsOnceBought()
    {
        // With Hapo Dead saved before the dog is built, it loads knocked out with ReviveBtn shown
        // and its body frozen with FreezeAll.
        PlayerPrefs.SetInt("Hapo Dead", 1);
        J21WalkWithTheJoystickTests.Joystick();
        HapoFollow dog = Dog(3);
        var house = Make<CheckHapoMona>(c => c.hapo.SetActive(false));
        Host.Run(2, 0.1f);
        Assert.True(dog.ReviveBtn.activeSelf);
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, dog.GetComponent<Rigidbody2D>().constraints);
        Assert.False(house.hapo.activeSelf);
        // The house starts hidden and shows within one 0.1 s step of Hapo Mona kolbe being set to
        // 1.
        PlayerPrefs.SetInt("Hapo Mona kolbe", 1);
        Host.Run(1, 0.1f);
        Assert.True(house.hapo.activeSelf);
    }
}
