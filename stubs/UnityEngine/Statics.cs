// Stand-in for the Unity engine (UnityEngine.dll): time, input, saved preferences, the application,
// logging, JSON and the attributes the scripts carry.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public class Time
    {
        internal static float frameDelta;
        internal static float fixedAccumulated;
        internal static bool inFixedStep;

        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedDeltaTime { get; internal set; } = 0.02f;

        /// <summary>The scaled time of this frame; inside FixedUpdate, the fixed step.</summary>
        public static float deltaTime
        {
            get { return inFixedStep ? fixedDeltaTime : frameDelta; }
        }

        internal static void Reset()
        {
            time = 0f;
            timeScale = 1f;
            frameDelta = 0f;
            unscaledDeltaTime = 0f;
            fixedAccumulated = 0f;
        }
    }

    /// <summary>Saved in memory for the process; ints, floats and strings are kept apart as Unity keeps them.</summary>
    public class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static float GetFloat(string key)
        {
            return floats.TryGetValue(key, out float value) ? value : 0f;
        }

        public static string GetString(string key)
        {
            return strings.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            floats.Remove(key);
            strings.Remove(key);
            ints[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            ints.Remove(key);
            strings.Remove(key);
            floats[key] = value;
        }

        public static void SetString(string key, string value)
        {
            ints.Remove(key);
            floats.Remove(key);
            strings[key] = value;
        }

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
            strings.Clear();
        }

        /// <summary>
        /// Nothing is written here, unlike Unity, which stores the preferences on disk.
        /// </summary>
        public static void Save()
        {
        }
    }

    public enum KeyCode
    {
        Space = 32,
        A = 97,
        D = 100,
        Q = 113,
        S = 115,
        W = 119,
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>Holds the state that the host sets; keys and buttons pressed or released count for one frame.</summary>
    public class Input
    {
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        public static readonly HashSet<int> buttonsHeld = new HashSet<int>();
        public static readonly HashSet<int> buttonsDown = new HashSet<int>();
        public static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition { get; set; }

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keysUp.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return buttonsHeld.Contains(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return buttonsDown.Contains(button);
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            keysUp.Clear();
            buttonsDown.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            keysHeld.Clear();
            buttonsHeld.Clear();
            touches.Clear();
            mousePosition = Vector3.zero;
        }
    }

    /// <summary>Opening a page or quitting writes what was asked to the console and keeps it readable.</summary>
    public class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static string openedURL { get; private set; }
        public static bool quitRequested { get; private set; }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("Application.Quit");
        }

        internal static void Reset()
        {
            openedURL = null;
            quitRequested = false;
            targetFrameRate = -1;
        }
    }

    public sealed class QualitySettings : Object
    {
        public static float resolutionScalingFixedDPIFactor { get; set; } = 1f;
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message ?? "Null");
        }
    }

    /// <summary>Hands on to System.Text.Json over public fields.</summary>
    public static class JsonUtility
    {
        /// <summary>
        /// Public properties are written and read too, and private fields marked SerializeField are
        /// skipped, whereas Unity's serializer takes only fields, private ones included when
        /// marked.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { MadeWithoutConstructor } },
        };

        /// <summary>As Unity's serializer does, a class without a parameterless constructor is made without calling one.</summary>
        static void MadeWithoutConstructor(JsonTypeInfo info)
        {
            if (info.Kind == JsonTypeInfoKind.Object && info.Type.IsClass && info.Type.GetConstructor(Type.EmptyTypes) == null)
            {
                info.CreateObject = () => RuntimeHelpers.GetUninitializedObject(info.Type);
            }
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }
    }

    /// <summary>Editor drawing: nothing is drawn.</summary>
    public class Gizmos
    {
        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public class HeaderAttribute : PropertyAttribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public sealed class HideInInspector : Attribute
    {
    }

    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    public class UnassignedReferenceException : SystemException
    {
        public UnassignedReferenceException(string message) : base(message)
        {
        }
    }
}
