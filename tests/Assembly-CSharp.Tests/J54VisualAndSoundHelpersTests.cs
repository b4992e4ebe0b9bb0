/*
 * Covers small visual and sound helpers: fades, timed self-destruction, show and hide calls,
 * particles, randomised pitch and animation speed, blinking and flickering, walking, spinning and
 * drifting objects, cloud spawning, and player-triggered fades and pushes. Timing checks rest on
 * frame counts, where twenty 0.05-second steps make one second.
 */
using System;
using UnityEngine;
using Xunit;

public class J54VisualAndSoundHelpersTests : GameTest
{
    [Fact]
    public void VisualAndSoundHelpers()
    {
        PlayerPrefs.SetInt("Coin", 500);
        var fade = Make<DesFade>(f => { f.gameObject.AddComponent<SpriteRenderer>(); f.timeToFade = 0.5f; });
        var timed = Make<OffManage>();
        var once = Make<selfDestroy>();
        var shown = Make<Visible>();
        var sparks = Make<PlayParticle>(p => p.Partcle.AddComponent<ParticleSystem>().gameObject.SetActive(false));
        var sounds = Make<PlaySound>();
        var pitched = Make<randomPitchStart>(r => r.gameObject.AddComponent<AudioSource>());
        var anim = Make<RandomStartAnim>(r => r.gameObject.AddComponent<Animator>());
        Host.Run(1, 0.05f);
        Assert.False(shown.Object.activeSelf);
        // The random pitch and speed must fall inside their ranges and must not stay at the
        // default of 1.
        Assert.InRange(pitched.GetComponent<AudioSource>().pitch, 0.8f, 1.3f);
        Assert.NotEqual(1f, pitched.GetComponent<AudioSource>().pitch);
        Assert.InRange(anim.GetComponent<Animator>().speed, 0.75f, 1.2f);
        Assert.NotEqual(1f, anim.GetComponent<Animator>().speed);

        shown.Nshon();
        Assert.True(shown.Object.activeSelf);
        shown.Qeyb();
        Assert.False(shown.Object.activeSelf);
        sparks.Play();
        Assert.True(sparks.Partcle.activeSelf && sparks.Partcle.GetComponent<ParticleSystem>().isPlaying);
        sounds.PlaySeda3();
        Assert.True(sounds.Seda3.isPlaying);
        Assert.False(sounds.Seda.isPlaying);
        Assert.InRange(sounds.Seda3.pitch, 0.8f, 1.4f);
        Make<GiveMoney>().GiveMeYourMoney();
        // GiveMeYourMoney adds 30000 to the saved 500.
        Assert.Equal(30500, PlayerPrefs.GetInt("Coin"));
        once.Des();
        Assert.True(once == null);

        Host.Run(16, 0.05f);
        float alpha = fade.GetComponent<SpriteRenderer>().material.color.a;
        // At 16 frames (0.8 seconds) the alpha has started to fall, but not far.
        Assert.InRange(alpha, 0.6f, 0.99f);
        Host.Run(20, 0.05f);
        // OffManage is expected to survive 36 frames (1.8 seconds) and be gone by 42 (2.1
        // seconds). DesFade outlasts it.
        Assert.True(timed != null);
        Assert.True(fade.GetComponent<SpriteRenderer>().material.color.a < alpha);
        Host.Run(6, 0.05f);
        Assert.True(timed == null);
        Assert.True(fade != null);
        Host.Run(20, 0.05f);
        Assert.True(fade == null);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// Steps one frame at a time and counts the frames on which the object is active, so random
    /// blinking can be checked against a range.
    /// </summary>
    static int FramesShown(GameObject go, int frames)
    {
        int shown = 0;
        for (int i = 0; i < frames; i++)
        {
            Host.Run(1, 0.05f);
            shown += go.activeSelf ? 1 : 0;
        }
        return shown;
    }

    [Fact]
    public void EyesBlinkUntilDeathOrSleepAndLightsFlicker()
    {
        var eye = Make<pelk>(p => p.Pelkk.SetActive(false));
        var wife = Make<PelkMona>(p => p.Pelkk.SetActive(false));
        var light = Make<RandomLight>(l => l.gameObject.AddComponent<SpriteRenderer>());
        int lit = 0;
        for (int i = 0; i < 200; i++)
        {
            Host.Run(1, 0.05f);
            lit += light.GetComponent<SpriteRenderer>().sprite == light.Sprite ? 1 : 0;
        }
        // Over 200 frames the light must show its Sprite on some frames, but not on all of them.
        Assert.InRange(lit, 1, 199);
        Assert.InRange(FramesShown(eye.Pelkk, 200), 2, 40);
        Assert.InRange(FramesShown(wife.Pelkk, 200), 2, 40);
        Assert.True(wife.chshm.activeSelf);

        // After Dead and Khab are set, the eye still toggles for a while but ends with Pelkk
        // active. PelkMona keeps Pelkk on and turns chshm off.
        eye.Dead = wife.Khab = true;
        Assert.InRange(FramesShown(eye.Pelkk, 120), 1, 119);
        Assert.True(eye.Pelkk.activeSelf);
        Assert.True(wife.Pelkk.activeSelf);
        Assert.False(wife.chshm.activeSelf);
    }

    [Fact]
    public void ThingsWalkTurnDriftAndSpawn()
    {
        var guard = Make<Patroll>(p =>
        {
            p.gameObject.AddComponent<Animator>();
            p.Speed = 2;
            p.StartWaitTime = 1;
            p.MoveSpots = new[] { new GameObject("a").transform, new GameObject("b").transform };
            p.MoveSpots[0].position = new Vector3(4, 0, 0);
            p.MoveSpots[1].position = new Vector3(-4, 0, 0);
        });
        var fan = Make<RotMOve>(r => r.speed = 90);
        var cloud = Make<MoveAbr>(m => { m.gameObject.AddComponent<SpriteRenderer>(); m.speed = 2; });
        var parent = new GameObject("parent");
        var loose = Make<Unpack>(u => u.transform.SetParent(parent.transform));
        Host.Run(20, 0.05f);
        // After one second at speed 2, the patroller is two units from the origin on its way to a
        // spot four units out; either direction passes.
        Assert.Equal(2f, Math.Abs(guard.transform.position.x), 3);
        Assert.True(guard.GetComponent<Animator>().GetBool("move"));
        // At 90 degrees and 2 units per second, the same second gives an angle of 90 degrees and x
        // = 2.
        Assert.Equal(90f, fan.transform.eulerAngles.z, 2);
        Assert.Equal(2f, cloud.transform.position.x, 3);
        Assert.Null(loose.transform.parent);
        parent.transform.position = new Vector3(5, 5, 0);
        Host.Run(30, 0.05f);
        // A further 1.5 seconds brings the patroller to |x| = 4. Inside the one-second wait there,
        // "move" is expected to be false.
        Assert.Equal(4f, Math.Abs(guard.transform.position.x), 3);
        Assert.False(guard.GetComponent<Animator>().GetBool("move"));
        // Unpack detached the object at start, so moving the former parent leaves it at the
        // origin.
        Assert.Equal(Vector3.zero, loose.transform.position);

        var sky = Make<SpawnAbr>(s =>
        {
            s.pos = new Transform[6];
            s.Abrs = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                (s.Abrs[i] = new GameObject("abr" + i)).SetActive(false);
                if (i < 6)
                {
                    (s.pos[i] = new GameObject("pos" + i).transform).position = new Vector3(10 * i + 10, 0, 0);
                }
            }
        });
        // Ten 15-second steps give the spawner 150 seconds. Abrs[0] should still be off, the other
        // nine on, and the last one placed on a spawn point.
        Host.Run(10, 15f);
        Assert.False(sky.Abrs[0].activeSelf);
        Assert.Equal(9, Array.FindAll(sky.Abrs, a => a.activeSelf).Length);
        Assert.Contains(sky.pos, p => p.position == sky.Abrs[9].transform.position);
    }

    [Fact]
    public void PlayerTriggersFadeHideAndPush()
    {
        var tree = Make<HalfOpacity>(h => { h.Half = Color.gray; h.full = Color.white; });
        var roof = Make<SaqfBarn>(s => s.gameObject.AddComponent<SpriteRenderer>());
        var crate = Make<Pusback>(p => { p.gameObject.AddComponent<Rigidbody2D>(); p.speed = 3; });
        // The crate sits at x = 1 and the player collider at the origin. Entering sets the crate's
        // velocity to (3, 0).
        crate.transform.position = new Vector3(1, 0, 0);
        Collider2D player = new GameObject("Player") { tag = "Player" }.AddComponent<CapsuleCollider2D>();
        foreach (Component c in new Component[] { tree, roof, crate })
        {
            c.gameObject.SendMessage("OnTriggerEnter2D", player);
        }
        Assert.Equal(Color.gray, tree.Tree.color);
        Assert.False(roof.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(new Vector2(3, 0), crate.GetComponent<Rigidbody2D>().velocity);
        tree.gameObject.SendMessage("OnTriggerExit2D", player);
        roof.gameObject.SendMessage("OnTriggerExit2D", player);
        Assert.Equal(Color.white, tree.Tree.color);
        Assert.True(roof.GetComponent<SpriteRenderer>().enabled);

        // With the tree's renderer disabled, entering leaves its colour white.
        tree.Tree.enabled = false;
        tree.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal(Color.white, tree.Tree.color);
    }
}
