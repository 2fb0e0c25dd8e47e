// Stands in for the Unity engine: 2D physics (Rigidbody2D, Collider2D, BoxCollider2D, CircleCollider2D, EdgeCollider2D,
// Physics2D queries) and the 3D collider types src names. Bodies are plain state holders (nothing simulates);
// Physics2D's point and line queries test the active colliders' shapes for real.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1f;
    }

    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        public abstract Bounds bounds { get; }
        internal abstract bool Contains(Vector2 point);
        // where along start->end (0..1) the segment first meets the shape, or -1
        internal abstract float Intersect(Vector2 start, Vector2 end);
        protected Vector2 WorldCenter => transform.TransformPoint(offset);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public override Bounds bounds
        {
            get
            {
                Vector2 h = size * 0.5f;
                var b = new Bounds(WorldCenter, Vector3.zero);
                foreach (Vector2 c in new[] { new Vector2(-h.x, -h.y), new Vector2(h.x, -h.y), new Vector2(-h.x, h.y), new Vector2(h.x, h.y) })
                    b.Encapsulate(transform.TransformPoint(offset + c));
                return b;
            }
        }
        internal override bool Contains(Vector2 point)
        {
            Vector2 l = (Vector2)transform.InverseTransformPoint(point) - offset;
            return Mathf.Abs(l.x) <= size.x * 0.5f && Mathf.Abs(l.y) <= size.y * 0.5f;
        }
        internal override float Intersect(Vector2 start, Vector2 end)
        {
            Vector2 a = (Vector2)transform.InverseTransformPoint(start) - offset;
            Vector2 d = (Vector2)transform.InverseTransformPoint(end) - offset - a;
            Vector2 h = size * 0.5f;
            float tMin = 0f, tMax = 1f;
            for (int i = 0; i < 2; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-9f) { if (a[i] < -h[i] || a[i] > h[i]) return -1f; continue; }
                float t1 = (-h[i] - a[i]) / d[i], t2 = (h[i] - a[i]) / d[i];
                tMin = Mathf.Max(tMin, Mathf.Min(t1, t2));
                tMax = Mathf.Min(tMax, Mathf.Max(t1, t2));
                if (tMin > tMax) return -1f;
            }
            return tMin;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); } }
        public override Bounds bounds => new Bounds(WorldCenter, new Vector3(WorldRadius * 2f, WorldRadius * 2f, 0f));
        internal override bool Contains(Vector2 point) => (point - WorldCenter).sqrMagnitude <= WorldRadius * WorldRadius;
        internal override float Intersect(Vector2 start, Vector2 end)
        {
            Vector2 d = end - start, f = start - WorldCenter;
            float r = WorldRadius;
            if (f.sqrMagnitude <= r * r) return 0f;
            float A = Vector2.Dot(d, d), B = 2f * Vector2.Dot(f, d), C = Vector2.Dot(f, f) - r * r;
            float disc = B * B - 4f * A * C;
            if (A < 1e-12f || disc < 0f) return -1f;
            float t = (-B - Mathf.Sqrt(disc)) / (2f * A);
            return t < 0f || t > 1f ? -1f : t;
        }
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };
        public int edgeCount => Mathf.Max(0, points.Length - 1);
        public override Bounds bounds
        {
            get
            {
                var b = new Bounds(WorldCenter, Vector3.zero);
                for (int i = 0; i < points.Length; i++)
                {
                    Vector3 p = transform.TransformPoint(points[i] + offset);
                    if (i == 0) b = new Bounds(p, Vector3.zero); else b.Encapsulate(p);
                }
                return b;
            }
        }
        internal override bool Contains(Vector2 point) => false;
        internal override float Intersect(Vector2 start, Vector2 end)
        {
            float best = -1f;
            Vector2 r = end - start;
            for (int i = 0; i + 1 < points.Length; i++)
            {
                Vector2 p = transform.TransformPoint(points[i] + offset), s = (Vector2)transform.TransformPoint(points[i + 1] + offset) - p;
                float den = r.x * s.y - r.y * s.x;
                if (Mathf.Abs(den) < 1e-12f) continue;
                Vector2 pq = p - start;
                float t = (pq.x * s.y - pq.y * s.x) / den, u = (pq.x * r.y - pq.y * r.x) / den;
                if (t >= 0f && t <= 1f && u >= 0f && u <= 1f && (best < 0f || t < best)) best = t;
            }
            return best;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        const int DefaultRaycastLayers = -5;

        static IEnumerable<Collider2D> Colliders(int layerMask)
        {
            foreach (Object o in EngineLoop.FindAll(typeof(Collider2D), false))
            {
                var c = (Collider2D)o;
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0) yield return c;
            }
        }

        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            foreach (Collider2D c in Colliders(layerMask)) if (c.Contains(point)) return c;
            return null;
        }
        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            var list = new List<Collider2D>();
            foreach (Collider2D c in Colliders(DefaultRaycastLayers)) if (c.Contains(point)) list.Add(c);
            return list.ToArray();
        }

        /// <summary>The first collider the segment meets (nearest to start).</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            RaycastHit2D hit = default;
            float best = float.MaxValue;
            foreach (Collider2D c in Colliders(layerMask))
            {
                float t = c.Intersect(start, end);
                if (t < 0f || t >= best) continue;
                best = t;
                hit = new RaycastHit2D { collider = c, point = start + (end - start) * t };
            }
            return hit;
        }
    }

    // 3D: state holders only
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public struct RaycastHit { }
}
