// Stand-in for the Unity engine (UnityEngine.dll): 2D physics without simulation. Queries look at
// active, enabled colliders by their transform position; a body's velocity moves it each fixed
// step. Contacts are not detected: the host sends the trigger and collision messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        internal virtual float Extent
        {
            // Box, capsule and edge colliders all count as reaching half a unit from their
            // position, whatever their size, while Unity tests their real shapes.
            get { return 0.5f; }
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
    }

    public sealed class CapsuleCollider2D : Collider2D
    {
    }

    public sealed class EdgeCollider2D : Collider2D
    {
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override float Extent
        {
            get { return radius; }
        }
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider, Vector2 relativeVelocity)
        {
            this.collider = collider;
            this.relativeVelocity = relativeVelocity;
        }

        public Collider2D collider { get; }
        public Vector2 relativeVelocity { get; }

        public GameObject gameObject
        {
            get { return collider.gameObject; }
        }
    }

    public enum ForceMode2D
    {
        Impulse = 1,
    }

    public enum RigidbodyType2D
    {
        Dynamic = 0,
        Kinematic = 1,
    }

    [System.Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezeRotation = 4,
        FreezeAll = 7,
    }

    public sealed class Rigidbody2D : Component
    {
        Vector2 currentVelocity;

        public RigidbodyType2D bodyType { get; set; }
        public RigidbodyConstraints2D constraints { get; set; }

        public Vector2 velocity
        {
            get { return currentVelocity; }
            set { currentVelocity = value; }
        }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            // The mode is ignored and the force goes straight into velocity as if the mass were 1;
            // Unity divides an impulse by the body's mass.
            velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
        }

        public void MovePosition(Vector2 position)
        {
            // The move happens at once here; Unity applies it during the next physics step.
            transform.position = new Vector3(position.x, position.y, transform.position.z);
        }

        internal void Step(float seconds)
        {
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0)
            {
                currentVelocity.x = 0f;
            }
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0)
            {
                currentVelocity.y = 0f;
            }
            // There is no gravity, no drag and no check of bodyType, so a Dynamic body keeps its
            // velocity, unlike Unity, where it falls.
            transform.position += (Vector3)(currentVelocity * seconds);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }

    public struct LayerMask
    {
        static readonly List<string> layerNames = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        int mask;

        public static implicit operator int(LayerMask mask)
        {
            return mask.mask;
        }

        public static implicit operator LayerMask(int mask)
        {
            return new LayerMask { mask = mask };
        }

        /// <summary>Unity's built-in layers, then a user layer for each new name.</summary>
        public static int NameToLayer(string layerName)
        {
            // An unknown name is added as a new layer here; Unity returns -1 for a layer name that
            // is not defined.
            if (!layerNames.Contains(layerName))
            {
                layerNames.Add(layerName);
            }
            return layerNames.IndexOf(layerName);
        }
    }

    public class Physics2D
    {
        static List<Collider2D> Colliders(int layerMask)
        {
            var found = new List<Collider2D>();
            foreach (GameObject go in Engine.objects)
            {
                if (go.Live && (layerMask & (1 << go.layer)) != 0)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is Collider2D col && col.enabled && !col.destroyed)
                        {
                            found.Add(col);
                        }
                    }
                }
            }
            return found;
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            Collider2D[] all = OverlapCircleAll(point, radius, layerMask);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>Colliders whose position lies within the circle, nearest first.</summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            List<Collider2D> hits = Colliders(layerMask).FindAll(c => Vector2.Distance(c.transform.position, point) <= radius);
            hits.Sort((a, b) => Vector2.Distance(a.transform.position, point).CompareTo(Vector2.Distance(b.transform.position, point)));
            return hits.ToArray();
        }

        /// <summary>The nearest collider along the ray whose extent the ray passes; a zero direction tests the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D();
            float best = float.MaxValue;
            Vector2 dir = direction.magnitude > 0f ? direction * (1f / direction.magnitude) : Vector2.zero;
            foreach (Collider2D c in Colliders(layerMask))
            {
                Vector2 to = (Vector2)c.transform.position - origin;
                float along = to.x * dir.x + to.y * dir.y;
                var closest = new Vector2(origin.x + dir.x * along, origin.y + dir.y * along);
                if (along >= 0f && along <= distance && along < best && Vector2.Distance(closest, c.transform.position) <= c.Extent)
                {
                    best = along;
                    hit.collider = c;
                }
            }
            return hit;
        }
    }
}
