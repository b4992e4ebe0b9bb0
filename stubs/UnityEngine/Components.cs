// Stand-in for the Unity engine (UnityEngine.dll): the built-in components the scripts use. Nothing
// is drawn or heard; each keeps the state set on it so a run can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keeps the parameters set on it; there are no clips, so a trigger stays set.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public float speed { get; set; } = 1f;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.TryGetValue(name, out float value) ? value : 0f;
        }

        public void SetTrigger(string name)
        {
            bools[name] = true;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool mute { get; set; }
        public float pitch { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public sealed class ParticleSystem : Component
    {
        float duration = 5f;

        public bool isPlaying { get; private set; }

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        /// <summary>A handle on the system: setting through a local copy changes the system.</summary>
        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public float duration
            {
                get { return system.duration; }
                set { system.duration = value; }
            }
        }
    }

    public class Renderer : Component
    {
        Material ownMaterial;

        public bool enabled { get; set; } = true;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material()); }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Sprite sprite { get; set; }
    }

    public class Material : Object
    {
        internal Material()
        {
        }

        public Color color { get; set; } = Color.white;
    }

    /// <summary>Art is not drawn here: a sprite is a blank object that only has its name.</summary>
    public sealed class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public sealed class Texture2D : Texture
    {
    }

    public sealed class Camera : Behaviour
    {
        const float ScreenWidth = 1920f;
        const float ScreenHeight = 1080f;

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled)
                    {
                        return cam;
                    }
                }
                return null;
            }
        }

        public float orthographicSize { get; set; } = 5f;

        /// <summary>An orthographic view of a 1920x1080 screen centred on the camera; z is the distance from it.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / ScreenHeight;
            Vector3 cam = transform.position;
            return new Vector3(cam.x + (position.x - ScreenWidth / 2f) * unitsPerPixel, cam.y + (position.y - ScreenHeight / 2f) * unitsPerPixel, cam.z + position.z);
        }
    }
}
