// Stands in for the Unity engine: UnityEngine.Transform (hierarchy, position and scale; no rotation maths)
// and RectTransform (plain layout values; rect from sizeDelta and pivot).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition;
        internal Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

        internal Transform() { }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public Vector3 position
        {
            get
            {
                if (m_Parent == null) return m_LocalPosition;
                Vector3 p = m_Parent.position, s = m_Parent.lossyScale;
                return new Vector3(p.x + s.x * m_LocalPosition.x, p.y + s.y * m_LocalPosition.y, p.z + s.z * m_LocalPosition.z);
            }
            set
            {
                if (m_Parent == null) { m_LocalPosition = value; return; }
                Vector3 p = m_Parent.position, s = m_Parent.lossyScale;
                m_LocalPosition = new Vector3(Div(value.x - p.x, s.x), Div(value.y - p.y, s.y), Div(value.z - p.z, s.z));
            }
        }

        public Vector3 lossyScale
        {
            get
            {
                if (m_Parent == null) return m_LocalScale;
                Vector3 s = m_Parent.lossyScale;
                return new Vector3(s.x * m_LocalScale.x, s.y * m_LocalScale.y, s.z * m_LocalScale.z);
            }
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        /// <summary>
        /// Setting parent on a RectTransform makes Unity log a warning that suggests SetParent with
        /// worldPositionStays false; this stub logs nothing.
        /// </summary>
        public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }

        public int childCount { get { return m_Children.Count; } }

        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException in this stub, unlike
        /// Unity, which throws its own "Transform child out of bounds" exception.
        /// </summary>
        public Transform GetChild(int index) { return m_Children[index]; }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_Parent) return;
            for (Transform t = parent; t != null; t = t.m_Parent)
                if (t == this)
                {
                    Debug.LogError("SetParent: cannot make '" + name + "' a child of itself or of its own child.");
                    return;
                }
            Vector3 worldPos = position, worldScale = lossyScale;
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = parent;
            if (parent != null) parent.m_Children.Add(this);
            if (worldPositionStays)
            {
                position = worldPos;
                if (parent == null) m_LocalScale = worldScale;
                else
                {
                    Vector3 ps = parent.lossyScale;
                    m_LocalScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
                }
            }
            Engine.ParentChanged(m_GameObject);
        }
    }

    public class RectTransform : Transform
    {
        internal Vector2 m_SizeDelta = new Vector2(100f, 100f);
        internal Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform() { }

        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }

        public Rect rect
        {
            get { return new Rect(-m_Pivot.x * m_SizeDelta.x, -m_Pivot.y * m_SizeDelta.y, m_SizeDelta.x, m_SizeDelta.y); }
        }

        // World corners (bottom-left, top-left, top-right, bottom-right) of rect, scaled and moved like a point.
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4)
            {
                Debug.LogError("GetWorldCorners: the array must have at least 4 elements.");
                return;
            }
            Rect r = rect;
            Vector3 p = position, s = lossyScale;
            float x0 = p.x + s.x * r.x, y0 = p.y + s.y * r.y;
            float x1 = p.x + s.x * (r.x + r.width), y1 = p.y + s.y * (r.y + r.height);
            fourCornersArray[0] = new Vector3(x0, y0, p.z);
            fourCornersArray[1] = new Vector3(x0, y1, p.z);
            fourCornersArray[2] = new Vector3(x1, y1, p.z);
            fourCornersArray[3] = new Vector3(x1, y0, p.z);
        }
    }
}
