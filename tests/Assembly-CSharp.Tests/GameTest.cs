using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh "Map" scene with nothing saved, as a new game would.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.NewScene("Map");
        PlayerPrefs.DeleteAll();
        Random.InitState(1);
    }

    /// <summary>
    /// The player (MapScene.Player), starting from these saved vitals.
    /// </summary>
    internal static PlayerHealthStafs SavedPlayer(float health, float water, float food, float energy)
    {
        PlayerPrefs.SetFloat("CurHealth", health);
        PlayerPrefs.SetFloat("CurWater", water);
        PlayerPrefs.SetFloat("Curfood", food);
        PlayerPrefs.SetFloat("CurEnergy", energy);
        return MapScene.Player();
    }

    /// <summary>
    /// A scene object holding T, wired and set up as the scene would hold it (see MapScene.Make).
    /// </summary>
    protected static T Make<T>(System.Action<T> setUp = null) where T : Component
    {
        return MapScene.Make(typeof(T).Name, setUp);
    }
}
