// The engine's part for the Map scene: makes the objects the scene would hold for the clock, the
// player's vitals, one farm plot with its seed button, and the bed, wired as the scene wires them.
using System;
using UnityEngine;
using UnityEngine.UI;

public class MapScene
{
    public Clock Clock;
    public PlayerHealthStafs Vitals;
    public FarmThings Plot;
    public BazrSelect BeetSeed;
    public Sleep Bed;

    /// <summary>
    /// A scene object holding T, its Inspector references wired, set up, then activated.
    /// </summary>
    public static T Make<T>(string name, Action<T> setUp = null) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        T component = Host.Wire(go.AddComponent<T>());
        setUp?.Invoke(component);
        go.SetActive(true);
        return component;
    }

    /// <summary>
    /// The player, named "PLAYER" (Tir finds it by that name) and tagged "Player", with its vitals
    /// and what they reach: bars with their under-bars, the hit sound, wounds and the eye blink.
    /// </summary>
    public static PlayerHealthStafs Player()
    {
        var go = new GameObject("PLAYER") { tag = "Player" };
        go.SetActive(false);
        go.AddComponent<Animator>();
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<CapsuleCollider2D>();
        Host.Wire(go.AddComponent<pelk>()).Pelkk.SetActive(false);
        var vitals = Host.Wire(go.AddComponent<PlayerHealthStafs>());
        vitals.MaxShildHealth = new float[] { 40, 60, 80 };
        vitals.ShildNums = new[] { 0, 10, 20 };
        vitals.LebasHealth = new[] { 0 };
        vitals.EnBazo = new[] { 0 };
        vitals.WaterTime = 10;
        vitals.FoodTime = 15;
        vitals.zakhm = Hidden("zakhm", 3);
        foreach (Image bar in new[] { vitals.waterBar, vitals.FoodBar, vitals.EnergyBar })
        {
            new GameObject("Zir").AddComponent<Image>().transform.SetParent(bar.transform);
        }
        Host.Wire(vitals.hitSFX.AddComponent<PlaySound>());
        vitals.DamageFloat = DamageNumber();
        new GameObject("Doresh");
        foreach (GameObject shown in new[] { vitals.InvetoryObj, vitals.DeathScreen, vitals.Pelk, vitals.ShildObjct, vitals.PosnIcon })
        {
            shown.SetActive(false);
        }
        go.SetActive(true);
        return vitals;
    }

    /// <summary>
    /// The floating damage number the vitals spawn on a hit.
    /// </summary>
    static GameObject DamageNumber()
    {
        GameObject prefab = Host.Prefab("DamageFloat");
        FloatingNumber number = Host.Wire(prefab.AddComponent<FloatingNumber>());
        number.txt.transform.SetParent(prefab.transform);
        return prefab;
    }

    /// <summary>
    /// count objects named name0, name1 and on, hidden as a scene holds them until shown.
    /// </summary>
    public static GameObject[] Hidden(string name, int count)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = new GameObject(name + i);
            objects[i].SetActive(false);
        }
        return objects;
    }

    /// <summary>
    /// count blank sprites named name0, name1 and on.
    /// </summary>
    public static Sprite[] Sprites(string name, int count)
    {
        var sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            sprites[i] = new Sprite { name = name + i };
        }
        return sprites;
    }

    public static MapScene Build()
    {
        var map = new MapScene();
        map.Clock = Make<Clock>("Clock", clock =>
        {
            clock.Map = true;
            clock.LightCam.gameObject.AddComponent<Animator>();
            clock.Loading.SetActive(false);
        });
        map.Vitals = Player();
        Make<CheckSeeds>("Seeds");
        map.Plot = Make<FarmThings>("Plot1", plot =>
        {
            plot.gameObject.AddComponent<Animator>();
            plot.Choqondar = Sprites("Choghondar", 4);
            plot.SpinklerName = "Spinkler1";
        });
        map.BeetSeed = Make<BazrSelect>("BeetSeed", seed =>
        {
            seed.esm = "BazrChoghondar";
            seed.tedadName = "BazreBeet";
        });
        map.Bed = Make<Sleep>("Bed", bed =>
        {
            bed.lvlName = "Map";
            bed.loadingscene.SetActive(false);
        });
        return map;
    }
}
