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
    /// A scene object holding T, wired and set up as the scene would hold it (see MapScene.Make).
    /// </summary>
    protected static T Make<T>(System.Action<T> setUp = null) where T : Component
    {
        return MapScene.Make(typeof(T).Name, setUp);
    }
}
