// Stand-in for the Unity engine (UnityEngine.dll): the transform tree. Local position, rotation
// and scale are kept per transform; world values go through the parents as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        Vector3 scale = new Vector3(1f, 1f, 1f);

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get { return parentTransform == null ? this : parentTransform.root; }
        }

        public Vector3 localScale
        {
            get { return scale; }
            set { scale = value; }
        }

        Vector3 LossyScale
        {
            get { return parentTransform == null ? scale : Vector3.Scale(parentTransform.LossyScale, scale); }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null)
                {
                    return localPosition;
                }
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.LossyScale, localPosition);
            }
            set
            {
                if (parentTransform == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                localPosition = Vector3.Scale(local, Vector3.Reciprocal(parentTransform.LossyScale));
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers);
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            bool was = gameObject.Live;
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = LossyScale;
            AttachTo(parent);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                scale = parent == null ? worldScale : Vector3.Scale(worldScale, Vector3.Reciprocal(parent.LossyScale));
            }
            if (was != gameObject.Live)
            {
                gameObject.ActivationChanged(gameObject.Live);
            }
        }

        internal void AttachTo(Transform parent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            parent?.children.Add(this);
        }

        internal virtual void CopyFrom(Transform other)
        {
            localPosition = other.localPosition;
            localRotation = other.localRotation;
            scale = other.scale;
            if (other.gameObject == gameObject)
            {
                parentTransform = other.parentTransform;
                if (parentTransform != null)
                {
                    parentTransform.children[parentTransform.children.IndexOf(other)] = this;
                }
                foreach (Transform child in other.children)
                {
                    child.parentTransform = this;
                    children.Add(child);
                }
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        internal RectTransform()
        {
        }

        public Vector2 anchoredPosition
        {
            // anchoredPosition here is just the x and y of localPosition, and setting it keeps z.
            // Unity measures it from the rect's anchors to its pivot, so the two agree only when
            // the anchors sit at the parent's pivot.
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get; set; }

        internal override void CopyFrom(Transform other)
        {
            base.CopyFrom(other);
            if (other is RectTransform rect)
            {
                sizeDelta = rect.sizeDelta;
            }
        }
    }

    public sealed class RectTransformUtility
    {
        /// <summary>A screen-space canvas: the local point is the screen point less the rect's position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // cam is ignored and the result is always true. Unity uses the camera for canvases
            // that are not screen-space overlays, maps the point through the rect's rotation and
            // scale as well, and returns false when the point misses the rect's plane.
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }
}
