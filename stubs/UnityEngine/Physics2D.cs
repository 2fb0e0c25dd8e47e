// Stands in for the Unity engine: 2D physics (Rigidbody2D, Collider2D, BoxCollider2D, CircleCollider2D, EdgeCollider2D,
// PolygonCollider2D, Physics2D queries, OverlapCollider) and the 3D collider types src names. Bodies are plain state
// holders (nothing simulates); the point, line and overlap queries test the active colliders' world shapes for real.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1f;
    }

    public struct ContactFilter2D { }

    // a collider's shape in world space: a circle, a closed polygon or an open polyline
    internal struct Shape2D
    {
        public Vector2[] points;
        public bool closed;
        public Vector2 center;
        public float radius;
        bool IsCircle => points == null;

        public bool Contains(Vector2 p)
        {
            if (IsCircle) return (p - center).sqrMagnitude <= radius * radius;
            if (!closed || points.Length < 3) return false;
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
                if ((points[i].y > p.y) != (points[j].y > p.y) &&
                    p.x < (points[j].x - points[i].x) * (p.y - points[i].y) / (points[j].y - points[i].y) + points[i].x)
                    inside = !inside;
            return inside;
        }

        IEnumerable<(Vector2, Vector2)> Edges()
        {
            for (int i = 0; i + 1 < points.Length; i++) yield return (points[i], points[i + 1]);
            if (closed && points.Length > 2) yield return (points[points.Length - 1], points[0]);
        }

        // where along a->b (0..1) the segment first meets the shape, or -1
        public float FirstHit(Vector2 a, Vector2 b)
        {
            if (Contains(a)) return 0f;
            if (IsCircle)
            {
                Vector2 d = b - a, f = a - center;
                float A = Vector2.Dot(d, d), B = 2f * Vector2.Dot(f, d), C = Vector2.Dot(f, f) - radius * radius;
                float disc = B * B - 4f * A * C;
                if (A < 1e-12f || disc < 0f) return -1f;
                float t = (-B - Mathf.Sqrt(disc)) / (2f * A);
                return t < 0f || t > 1f ? -1f : t;
            }
            float best = -1f;
            foreach (var (p, q) in Edges())
            {
                float t = SegmentHit(a, b, p, q);
                if (t >= 0f && (best < 0f || t < best)) best = t;
            }
            return best;
        }

        public bool Overlaps(Shape2D o)
        {
            if (IsCircle && o.IsCircle) return (center - o.center).magnitude <= radius + o.radius;
            if (IsCircle) return o.Overlaps(this);
            if (o.IsCircle)
            {
                if (Contains(o.center)) return true;
                foreach (var (p, q) in Edges()) if (DistanceToSegment(o.center, p, q) <= o.radius) return true;
                return false;
            }
            foreach (var (p, q) in Edges())
                foreach (var (r, s) in o.Edges())
                    if (SegmentHit(p, q, r, s) >= 0f) return true;
            return (points.Length > 0 && o.Contains(points[0])) || (o.points.Length > 0 && Contains(o.points[0]));
        }

        // where along a->b (0..1) it crosses p->q, or -1
        static float SegmentHit(Vector2 a, Vector2 b, Vector2 p, Vector2 q)
        {
            Vector2 r = b - a, s = q - p, pa = p - a;
            float den = r.x * s.y - r.y * s.x;
            if (Mathf.Abs(den) < 1e-12f) return -1f;
            float t = (pa.x * s.y - pa.y * s.x) / den, u = (pa.x * r.y - pa.y * r.x) / den;
            return t >= 0f && t <= 1f && u >= 0f && u <= 1f ? t : -1f;
        }

        static float DistanceToSegment(Vector2 c, Vector2 p, Vector2 q)
        {
            Vector2 s = q - p;
            float len = Vector2.Dot(s, s);
            float t = len < 1e-12f ? 0f : Mathf.Clamp01(Vector2.Dot(c - p, s) / len);
            return (p + s * t - c).magnitude;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        internal abstract Shape2D WorldShape();

        public Bounds bounds
        {
            get
            {
                Shape2D s = WorldShape();
                if (s.points == null) return new Bounds(s.center, new Vector3(s.radius * 2f, s.radius * 2f, 0f));
                var b = new Bounds(s.points.Length > 0 ? s.points[0] : (Vector2)transform.position, Vector3.zero);
                foreach (Vector2 p in s.points) b.Encapsulate(p);
                return b;
            }
        }

        /// <summary>Fills results with the other active colliders this one overlaps; returns how many.</summary>
        public int OverlapCollider(ContactFilter2D contactFilter, Collider2D[] results)
        {
            // The contact filter argument is ignored and enabled colliders on every layer are
            // tested, whereas Unity applies the filter's layer mask, depth and trigger settings
            // before counting a collider.
            int n = 0;
            Shape2D mine = WorldShape();
            foreach (Collider2D c in Physics2D.Colliders(Physics2D.AllLayers))
            {
                if (n >= results.Length) break;
                if (c != this && mine.Overlaps(c.WorldShape())) results[n++] = c;
            }
            return n;
        }

        protected Vector2[] WorldPoints(Vector2[] local)
        {
            var w = new Vector2[local.Length];
            for (int i = 0; i < local.Length; i++) w[i] = transform.TransformPoint(local[i] + offset);
            return w;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Shape2D WorldShape()
        {
            Vector2 h = size * 0.5f;
            return new Shape2D { closed = true, points = WorldPoints(new[] { new Vector2(-h.x, -h.y), new Vector2(h.x, -h.y), new Vector2(h.x, h.y), new Vector2(-h.x, h.y) }) };
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override Shape2D WorldShape()
        {
            Vector3 s = transform.lossyScale;
            return new Shape2D { center = transform.TransformPoint(offset), radius = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)) };
        }
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };
        public int edgeCount => Mathf.Max(0, points.Length - 1);
        internal override Shape2D WorldShape() => new Shape2D { points = WorldPoints(points) };
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
        internal override Shape2D WorldShape() => new Shape2D { closed = true, points = WorldPoints(points) };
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
        internal const int AllLayers = -1;

        internal static IEnumerable<Collider2D> Colliders(int layerMask)
        {
            foreach (Object o in EngineLoop.FindAll(typeof(Collider2D)))
            {
                var c = (Collider2D)o;
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0) yield return c;
            }
        }

        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            foreach (Collider2D c in Colliders(layerMask)) if (c.WorldShape().Contains(point)) return c;
            return null;
        }
        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            var list = new List<Collider2D>();
            foreach (Collider2D c in Colliders(DefaultRaycastLayers)) if (c.WorldShape().Contains(point)) list.Add(c);
            return list.ToArray();
        }

        /// <summary>The first collider the segment meets (nearest to start).</summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
        {
            RaycastHit2D hit = default;
            float best = float.MaxValue;
            foreach (Collider2D c in Colliders(layerMask))
            {
                float t = c.WorldShape().FirstHit(start, end);
                if (t < 0f || t >= best) continue;
                best = t;
                // Only collider and point are filled in this stub, while Unity's RaycastHit2D also
                // reports the surface normal, the distance and the fraction along the line.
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
