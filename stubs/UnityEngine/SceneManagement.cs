// Stand-in for the Unity engine (UnityEngine.SceneManagement): scenes are not files here. Loading a
// scene removes the current scene's objects, makes the new one active and raises sceneLoaded, where
// the host builds that scene's objects.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public class SceneManager
    {
        static Scene active;

        /// <summary>Raised when a scene has loaded; the host builds its objects here.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go.transform.parent == null && !go.isAsset)
                {
                    go.DestroyNow();
                }
            }
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
            return new AsyncOperation { isDone = true };
        }

        internal static void Reset(string sceneName)
        {
            sceneLoaded = null;
            active = new Scene { name = sceneName };
        }
    }
}
