// Stands in for the Unity engine: Physics2D overlap queries and the 2D colliders (no simulation).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        [SerializeField] Vector2 m_Offset;

        internal Vector2 WorldCenter
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector3 p = transform.position;
                return new Vector2(p.x + m_Offset.x * s.x, p.y + m_Offset.y * s.y);
            }
        }

        internal virtual bool OverlapsCircle(Vector2 point, float radius) { return false; }
    }

    public class CircleCollider2D : Collider2D
    {
        [SerializeField] float m_Radius = 0.5f;

        public float radius { get { return m_Radius; } set { m_Radius = value; } }

        internal override bool OverlapsCircle(Vector2 point, float r)
        {
            Vector3 s = transform.lossyScale;
            float scaled = m_Radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            return Vector2.Distance(WorldCenter, point) <= scaled + r;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_Size = Vector2.one;

        public Vector2 size { get { return m_Size; } set { m_Size = value; } }

        /// <summary>
        /// The box is always treated as axis-aligned in this stub, unlike Unity, which turns the
        /// box with its transform's rotation.
        /// </summary>
        internal override bool OverlapsCircle(Vector2 point, float r)
        {
            Vector3 s = transform.lossyScale;
            Vector2 c = WorldCenter;
            float hx = Math.Abs(m_Size.x * s.x) / 2f, hy = Math.Abs(m_Size.y * s.y) / 2f;
            Vector2 closest = new Vector2(Mathf.Clamp(point.x, c.x - hx, c.x + hx), Mathf.Clamp(point.y, c.y - hy, c.y + hy));
            return Vector2.Distance(closest, point) <= r;
        }
    }

    // A plain component here: overlap queries do not test polygons.
    public class PolygonCollider2D : Collider2D { }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = -5;

        // Active, enabled circle and box colliders on the mask's layers that touch the circle.
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
        {
            List<Collider2D> hits = new List<Collider2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
            {
                if (!c.enabled || !c.gameObject.activeInHierarchy) continue;
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (c.OverlapsCircle(point, radius)) hits.Add(c);
            }
            return hits.ToArray();
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
        {
            Collider2D[] hits = OverlapCircleAll(point, radius, layerMask);
            return hits.Length > 0 ? hits[0] : null;
        }
    }
}
