// Stand-in for the Unity engine (UnityEngine.dll): the player loop. Engine keeps the scene's
// objects, calls message methods by name and runs coroutines; Host is the host's part that the
// example and the tests share: it runs frames, starts a fresh scene, makes prefabs and wires
// Inspector references as a scene would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(Object, float)> destroyLater = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int building;
        internal static int frame;

        class Routine
        {
            internal MonoBehaviour owner;
            internal string name;
            internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            internal object waitFor;
            internal float resumeAt;
            internal int lastFrame;
            internal readonly Coroutine handle = new Coroutine();
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
                }
            }
            methods[(type, name)] = found;
            return found;
        }

        internal static object Invoke(MonoBehaviour target, MethodInfo method, object value)
        {
            object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Host.Report(e.InnerException);
                return null;
            }
        }

        /// <summary>Calls a message method by name; an IEnumerator one runs as a coroutine, as Unity does.</summary>
        internal static void Call(MonoBehaviour target, string name, object value)
        {
            MethodInfo method = FindMethod(target.GetType(), name);
            if (method == null)
            {
                return;
            }
            object result = Invoke(target, method, value);
            if (result is IEnumerator routine)
            {
                StartRoutine(target, routine, name);
            }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null)
            {
                return null;
            }
            if (!owner.go.Live)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var r = new Routine { owner = owner, name = name, lastFrame = frame };
            r.stack.Push(routine);
            routines.Add(r);
            Advance(r);
            return r.handle;
        }

        internal static void StopRoutines(MonoBehaviour owner, string name)
        {
            foreach (Routine r in routines)
            {
                if (r.owner == (object)owner && (name == null || r.name == name))
                {
                    r.handle.done = true;
                }
            }
            routines.RemoveAll(r => r.handle.done);
        }

        static void Advance(Routine r)
        {
            while (!r.handle.done)
            {
                IEnumerator top = r.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Host.Report(e);
                    r.handle.done = true;
                    return;
                }
                if (!more)
                {
                    r.stack.Pop();
                    r.handle.done = r.stack.Count == 0;
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    r.stack.Push(nested);
                    continue;
                }
                r.waitFor = top.Current;
                if (r.waitFor is WaitForSeconds wait)
                {
                    r.resumeAt = Time.time + wait.seconds;
                }
                return;
            }
        }

        static bool Ready(Routine r)
        {
            switch (r.waitFor)
            {
                case WaitForSeconds _:
                    return Time.time >= r.resumeAt - 1E-05f;
                case AsyncOperation op:
                    return op.isDone;
                case Coroutine c:
                    return c.done;
                // Any other yield value resumes at the next frame's coroutine step, after Update.
                // WaitForEndOfFrame, which Unity resumes at the end of the same frame, lands here,
                // and so does WaitForFixedUpdate, which Unity resumes after a fixed step.
                default:
                    return true;
            }
        }

        static void StepRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.handle.done || r.lastFrame == frame || !r.owner.go.Live || r.owner.destroyed)
                {
                    continue;
                }
                if (Ready(r))
                {
                    r.lastFrame = frame;
                    Advance(r);
                }
            }
            routines.RemoveAll(r => r.handle.done);
        }

        static void ForEachRunning(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.Runs && mb.started)
                {
                    Call(mb, message, null);
                }
            }
        }

        internal static void Frame(float deltaTime)
        {
            frame++;
            Time.unscaledDeltaTime = deltaTime;
            Time.frameDelta = deltaTime * Time.timeScale;
            Time.time += Time.frameDelta;
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.Runs && !mb.started)
                {
                    mb.started = true;
                    Call(mb, "Start", null);
                }
            }
            Time.fixedAccumulated += Time.frameDelta;
            // Every owed fixed step runs, however long the frame. Unity caps the time one frame
            // can hand to fixed steps with Time.maximumDeltaTime, so a very large deltaTime gives
            // more FixedUpdate calls here than there.
            while (Time.fixedAccumulated >= Time.fixedDeltaTime - 1E-05f)
            {
                Time.fixedAccumulated -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                ForEachRunning("FixedUpdate");
                foreach (GameObject go in objects.ToArray())
                {
                    Rigidbody2D body = go.Live ? go.GetComponent<Rigidbody2D>() : null;
                    body?.Step(Time.fixedDeltaTime);
                }
                Time.inFixedStep = false;
            }
            ForEachRunning("Update");
            StepRoutines();
            ForEachRunning("LateUpdate");
            foreach ((Object obj, float at) in destroyLater.ToArray())
            {
                if (Time.time >= at - 1E-05f)
                {
                    destroyLater.Remove((obj, at));
                    Object.Destroy(obj);
                }
            }
            Input.EndFrame();
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only the field's modifiers decide here; its type is not checked. A
                    // Dictionary or another type that Unity's serializer skips still counts, so
                    // CopyFields carries it into an Instantiate copy, where Unity leaves it at its
                    // initial value.
                    bool serialized = !f.IsInitOnly && (f.IsPublic ? !f.IsDefined(typeof(NonSerializedAttribute), false) : f.IsDefined(typeof(SerializeField), false));
                    if (serialized)
                    {
                        yield return f;
                    }
                }
            }
        }

        /// <summary>As Unity's serializer does, a script's strings start empty and its arrays and lists start empty.</summary>
        internal static void SetSerializedDefaults(MonoBehaviour mb)
        {
            foreach (FieldInfo f in SerializedFields(mb.GetType()))
            {
                if (f.GetValue(mb) != null)
                {
                    continue;
                }
                // Only strings, arrays and List<T> get a value. A field of a serializable class of
                // the game's stays null here, where Unity's serializer would create an instance.
                Type t = f.FieldType;
                if (t == typeof(string))
                {
                    f.SetValue(mb, "");
                }
                else if (t.IsArray)
                {
                    f.SetValue(mb, Array.CreateInstance(t.GetElementType(), 0));
                }
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    f.SetValue(mb, Activator.CreateInstance(t));
                }
            }
        }

        /// <summary>Copies a component's state into its copy; references into the copied tree point into the copy.</summary>
        internal static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            var fields = new List<FieldInfo>(SerializedFields(from.GetType()));
            for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                if (t.Assembly == typeof(Engine).Assembly)
                {
                    fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                }
            }
            foreach (FieldInfo f in fields)
            {
                f.SetValue(to, Remap(f.GetValue(from), map));
            }
            if (from is Behaviour b)
            {
                ((Behaviour)to).isEnabled = b.isEnabled;
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out Object copy) ? copy : o;
                case Array array:
                    var newArray = (Array)array.Clone();
                    for (int i = 0; i < newArray.Length; i++)
                    {
                        newArray.SetValue(Remap(newArray.GetValue(i), map), i);
                    }
                    return newArray;
                case IList list when value.GetType().IsGenericType:
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list)
                    {
                        newList.Add(Remap(item, map));
                    }
                    return newList;
                case IDictionary dictionary:
                    return Activator.CreateInstance(value.GetType(), dictionary);
                default:
                    return value;
            }
        }

        internal static void Clear()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            destroyLater.Clear();
        }
    }

    /// <summary>The host's part: what the engine's editor, scenes and player loop do around the game's scripts.</summary>
    public static class Host
    {
        /// <summary>Exceptions the game's scripts threw inside engine calls; Unity logs them and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        internal static void Report(Exception e)
        {
            errors.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        /// <summary>Runs frames of the player loop: Start, FixedUpdate, Update, coroutines, LateUpdate.</summary>
        public static void Run(int frames, float deltaTime)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame(deltaTime);
            }
        }

        /// <summary>Drops every object and starts an empty scene named sceneName at time 0.</summary>
        public static void NewScene(string sceneName)
        {
            Engine.Clear();
            errors.Clear();
            Time.Reset();
            Input.Reset();
            Application.Reset();
            SceneManagement.SceneManager.Reset(sceneName);
        }

        /// <summary>An object outside the scene, as a prefab asset is: it never runs, Instantiate copies it.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            prefab.isAsset = true;
            return prefab;
        }

        /// <summary>Fills the component's unset Inspector references as a scene would: a fresh object for
        /// each GameObject or engine component, a blank sprite for art, and the scene's own instance of
        /// a game script where there is one.</summary>
        public static T Wire<T>(T component) where T : Component
        {
            foreach (FieldInfo f in Engine.SerializedFields(component.GetType()))
            {
                if (f.GetValue(component) == null && !f.IsDefined(typeof(HideInInspector), false))
                {
                    Object made = Make(f.FieldType, f.Name);
                    if ((object)made != null)
                    {
                        f.SetValue(component, made);
                    }
                }
            }
            return component;
        }

        static Object Make(Type type, string name)
        {
            if (type == typeof(GameObject))
            {
                return new GameObject(name);
            }
            if (type == typeof(Sprite))
            {
                return new Sprite { name = name };
            }
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                return null;
            }
            if (type == typeof(Transform))
            {
                return new GameObject(name).transform;
            }
            if (type.Assembly != typeof(Engine).Assembly)
            {
                return Object.FindObjectOfType(type);
            }
            return new GameObject(name).AddComponent(type);
        }
    }
}
