/*
 * Tests the fishing rod, fishing-spot detection and drinking. Rod adds a BoostActivate and builds
 * a Fishing component with a "Bite" particle prefab, two hidden fish and Min and Max values set
 * per fish. A cast begins with StartFishing, frames run until a bite appears, and EndFishing ends
 * it. The assertions check the xp, the caught fish shown on the bait, the bite object and when the
 * fishing button returns.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J09FishWithARodAndDrinkWaterTests : GameTest
{
    static Fishing Rod()
    {
        Make<BoostActivate>(boost =>
        {
            boost.gameObject.AddComponent<Image>();
            boost.gameObject.AddComponent<Button>();
        });
        return Make<Fishing>(rod =>
        {
            rod.gameObject.AddComponent<AudioSource>();
            rod.Partcle = Host.Prefab("Bite");
            rod.Fish = new[] { new GameObject("Carp"), new GameObject("Trout") };
            rod.Fish[0].SetActive(false);
            rod.Fish[1].SetActive(false);
            rod.Min = new[] { 9, 3 };
            rod.Max = new[] { 10, 4 };
        });
    }

    [Fact]
    public void FishWithARodAndDrinkWater()
    {
        // Owning a rod makes CheckFishingRod show the second FishingRodUp sprite.
        PlayerPrefs.SetInt("Fishing Rod", 1);
        Player player = ArmedPlayer.Make();
        Fishing rod = Rod();
        var shown = Make<CheckFishingRod>(c =>
        {
            c.FishingRodUp = new[] { new Sprite(), new Sprite() };
            c.GerdishUp = c.FishingRodUp;
        });
        Host.Run(1, 0.1f);
        Assert.Same(shown.FishingRodUp[1], shown.FishingRod.sprite);
        // Tabar is switched on here, so the assertion after StartFishing shows that casting clears
        // it.
        player.tabarBTN();

        rod.StartFishing();
        Assert.True(player.GetComponent<Animator>().GetBool("Fishing"));
        Assert.False(player.Tabar || rod.FishBtn.activeSelf);
        // The bite sound starts on the 30th frame, 3 s into the cast, and the Bite particle is in
        // the scene by then.
        Host.Run(29, 0.1f);
        Assert.False(rod.FishSFX.isPlaying);
        Host.Run(1, 0.1f);
        Assert.True(rod.FishSFX.isPlaying);
        GameObject bite = GameObject.Find("Bite(Clone)");

        // Ending during the bite destroys the particle, gives 10 xp and shows one fish parented to
        // the bait. The fish button stays hidden for 35 more frames and returns on the 36th,
        // together with the control button.
        rod.EndFishing();
        Assert.False(bite);
        Assert.Equal(10, PlayerPrefs.GetInt("xp"));
        Assert.Contains(rod.Fish, f => f.activeSelf && f.transform.parent == rod.Bait.transform);
        Host.Run(35, 0.1f);
        Assert.False(rod.FishBtn.activeSelf);
        Host.Run(1, 0.1f);
        Assert.True(rod.FishBtn.activeSelf && rod.CntrlBtn.activeSelf);

        PlayerHealthStafs vitals = player.GetComponent<PlayerHealthStafs>();
        // Drink refills water from 12 up to MaxWater.
        vitals.CurWater = 12;
        rod.Drink();
        Assert.Equal(vitals.MaxWater, vitals.CurWater);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ABiteLeftPastItsTimeCatchesNothing()
    {
        ArmedPlayer.Make();
        Fishing rod = Rod();
        Host.Run(1, 0.1f);
        rod.StartFishing();
        // After 92 frames a bite is showing. Thirty-seven more frames let it pass unanswered, so
        // EndFishing gives no xp and shows no fish.
        Host.Run(92, 0.1f);
        Assert.NotNull(GameObject.Find("Bite(Clone)"));
        Host.Run(37, 0.1f);
        rod.EndFishing();
        Assert.Equal(0, PlayerPrefs.GetInt("xp"));
        Assert.DoesNotContain(rod.Fish, f => f.activeSelf);
    }

    [Fact]
    public void FishingSpotShowsTheButtonOnFootOrForTheDog()
    {
        Collider2D body = ArmedPlayer.Make().GetComponent<Collider2D>();
        DecectFishSpot[] spots = { Make<DecectFishSpot>(), Make<DecectFishSpot>(s => s.Dog = true) };
        Host.Run(1, 0.1f);
        // While the joystick is riding, the foot spot hides its button and the spot with Dog set
        // shows it. Once riding ends, the foot spot shows it too.
        Object.FindObjectOfType<JoyStick2>().Riding = true;
        foreach (DecectFishSpot spot in spots)
        {
            spot.Tag = "Player";
            spot.gameObject.SendMessage("OnTriggerExit2D", body);
            spot.gameObject.SendMessage("OnTriggerStay2D", body);
        }
        Assert.False(spots[0].btn.activeSelf);
        Assert.True(spots[1].btn.activeSelf);
        Object.FindObjectOfType<JoyStick2>().Riding = false;
        spots[0].gameObject.SendMessage("OnTriggerStay2D", body);
        Assert.True(spots[0].btn.activeSelf);
    }

    [Fact]
    public void ACastStartedAgainSoonAfterACatchBitesOnce()
    {
        ArmedPlayer.Make();
        Fishing rod = Rod();
        // Tagging the particle lets FindGameObjectsWithTag count the bites in the scene.
        rod.Partcle.tag = "Bite";
        Host.Run(1, 0.1f);
        rod.StartFishing();
        Host.Run(90, 0.1f);
        rod.EndFishing();
        Assert.Equal(10, PlayerPrefs.GetInt("xp"));
        // The second cast starts 36 frames after the catch, just as the button returns. After 93
        // frames exactly one Bite exists.
        Host.Run(36, 0.1f);
        rod.StartFishing();
        Host.Run(93, 0.1f);
        Assert.Single(GameObject.FindGameObjectsWithTag("Bite"));
    }
}
