// Stand-in for the Unity engine (UnityEngine.dll): the object model. Objects, components and
// behaviours with Unity's null for destroyed objects, Instantiate copying a tree, and the
// life-cycle calls that happen when components are added, enabled, activated or destroyed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj))
            {
                return;
            }
            if (t > 0f)
            {
                Engine.destroyLater.Add((obj, Time.time + t));
                return;
            }
            // Destruction happens at once here, so the object reads as null straight after the
            // call; Unity waits until after the current frame's Update loop.
            obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        internal static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (!go.Live)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c) && !c.destroyed)
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // An Object that is neither a GameObject nor a Component is rejected here as if it
            // were null, while Unity copies any Object.
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component, Component)>();
            Engine.building++;
            GameObject copy;
            try
            {
                copy = GameObject.CloneTree(source, map, pairs);
                copy.name = source.name + "(Clone)";
                copy.transform.position = position;
                copy.transform.rotation = rotation;
                foreach ((Component from, Component to) in pairs)
                {
                    Engine.CopyFields(from, to, map);
                }
            }
            finally
            {
                Engine.building--;
            }
            if (copy.Live)
            {
                copy.ActivationChanged(true);
            }
            return (T)map[original];
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any string is accepted as a tag here; Unity throws for a tag that is not defined in its
        /// tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public int layer { get; set; }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// This is internal here, so scripts cannot read it, unlike Unity's public
        /// activeInHierarchy.
        /// </summary>
        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>True while the object is in the scene and active, so its behaviours run.</summary>
        internal bool Live
        {
            get { return !destroyed && activeInHierarchy && !transform.root.gameObject.isAsset; }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = Live;
            active = value;
            if (was != Live)
            {
                ActivationChanged(Live);
            }
        }

        /// <summary>Runs Awake and OnEnable, or OnDisable, through this object and its active children.</summary>
        internal void ActivationChanged(bool nowLive)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    if (nowLive)
                    {
                        mb.Activate();
                    }
                    else
                    {
                        mb.Deactivate();
                    }
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.active)
                {
                    child.gameObject.ActivationChanged(nowLive);
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                {
                    AddComponent(required.type);
                }
            }
            if (typeof(EventSystems.UIBehaviour).IsAssignableFrom(type) || type == typeof(RectTransform))
            {
                EnsureRectTransform();
                if (type == typeof(RectTransform))
                {
                    return transform;
                }
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Engine.SetSerializedDefaults(mb);
                Engine.behaviours.Add(mb);
                if (Live && Engine.building == 0)
                {
                    mb.Activate();
                }
            }
            return c;
        }

        void EnsureRectTransform()
        {
            if (components.Count == 0 || components[0] is RectTransform)
            {
                return;
            }
            Transform old = transform;
            var rect = new RectTransform();
            rect.go = this;
            rect.CopyFrom(old);
            components[0] = rect;
            old.destroyed = true;
        }

        public T GetComponent<T>()
        {
            Component c = GetComponent(typeof(T));
            return c == null ? default : (T)(object)c;
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>Delivers what the engine itself sends by name: trigger and collision messages,
        /// OnMouseDown, animation events. Every behaviour of the object with the method gets it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    Engine.Call(mb, methodName, value);
                }
            }
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
            {
                // A name containing '/' is compared whole here, while Unity reads it as a path
                // through the hierarchy.
                if (go.Live && go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            GameObject[] found = FindGameObjectsWithTag(tag);
            return found.Length > 0 ? found[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array here, unlike Unity, which throws.
            return Engine.objects.FindAll(go => go.Live && go.tag == tag).ToArray();
        }

        internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var copy = new GameObject(source.name);
            copy.active = source.active;
            copy.tag = source.tag;
            copy.layer = source.layer;
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c is Transform t)
                {
                    if (t is RectTransform)
                    {
                        copy.EnsureRectTransform();
                    }
                    copy.transform.CopyFrom(t);
                    map[t] = copy.transform;
                    continue;
                }
                Component made = copy.AddComponent(c.GetType());
                map[c] = made;
                pairs.Add((c, made));
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map, pairs);
                childCopy.transform.AttachTo(copy.transform);
            }
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            bool wasLive = Live;
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in components.ToArray())
            {
                c.Teardown(wasLive);
            }
            destroyed = true;
            transform.AttachTo(null);
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public string tag
        {
            get { return go.tag; }
            set { go.tag = value; }
        }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects are searched too, while Unity's default skips inactive GameObjects.
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        internal virtual void Teardown(bool wasLive)
        {
            destroyed = true;
        }

        internal override void DestroyNow()
        {
            // Destroying a Transform is silently ignored here; Unity logs an error that a
            // Transform can't be destroyed.
            if (destroyed || this is Transform)
            {
                return;
            }
            Teardown(go.Live);
            go.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (this is MonoBehaviour mb && go.Live && mb.awoken)
                {
                    Engine.Call(mb, value ? "OnEnable" : "OnDisable", null);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>True while Update and the other per-frame calls reach this behaviour.</summary>
        internal bool Runs
        {
            get { return !destroyed && isEnabled && go.Live; }
        }

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.Call(this, "Awake", null);
            }
            if (isEnabled && !destroyed)
            {
                Engine.Call(this, "OnEnable", null);
            }
        }

        internal void Deactivate()
        {
            if (isEnabled)
            {
                Engine.Call(this, "OnDisable", null);
            }
            Engine.StopRoutines(this, null);
        }

        internal override void Teardown(bool wasLive)
        {
            if (wasLive)
            {
                Deactivate();
            }
            if (awoken)
            {
                Engine.Call(this, "OnDestroy", null);
            }
            Engine.StopRoutines(this, null);
            Engine.behaviours.Remove(this);
            destroyed = true;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartRoutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = Engine.FindMethod(GetType(), methodName);
            if (method == null)
            {
                Debug.Log("Coroutine '" + methodName + "' couldn't be started: no such method on " + GetType().Name);
                return null;
            }
            if (!typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Engine.Call(this, methodName, null);
                return null;
            }
            if (!go.Live)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Engine.StartRoutine(this, (IEnumerator)Engine.Invoke(this, method, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopRoutines(this, methodName);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
