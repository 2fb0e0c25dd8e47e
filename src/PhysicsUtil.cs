using UnityEngine;

/// <summary>
/// 几何工具: segment crossing and circle tests of the battle's 2D physics.
/// </summary>
public static class PhysicsUtil
{
    static float cross(Vector2 a, Vector2 b)
    {
        return a.x * b.y - a.y * b.x;
    }

    /// <summary>
    /// Whether segment a1-a2 crosses segment b1-b2 at one point, written to crossPoint. Parallel
    /// segments have no single crossing and give false.
    /// </summary>
    public static bool GetCrossPoint(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, ref Vector2 crossPoint)
    {
        Vector2 da = a2 - a1;
        Vector2 db = b2 - b1;
        float denom = cross(da, db);
        if (Mathf.Abs(denom) < 1e-8f)
        {
            return false;
        }
        Vector2 ab = b1 - a1;
        float t = cross(ab, db) / denom;
        float u = cross(ab, da) / denom;
        if (t < 0 || t > 1 || u < 0 || u > 1)
        {
            return false;
        }
        crossPoint.x = a1.x + t * da.x;
        crossPoint.y = a1.y + t * da.y;
        return true;
    }

    /// <summary>
    /// Whether the two segments touch, overlapping collinear segments and shared end points
    /// included.
    /// </summary>
    public static bool IsLineSegmentIntersect(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2)
    {
        float d1 = cross(b2 - b1, a1 - b1);
        float d2 = cross(b2 - b1, a2 - b1);
        float d3 = cross(a2 - a1, b1 - a1);
        float d4 = cross(a2 - a1, b2 - a1);
        if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
        {
            return true;
        }
        return (d1 == 0 && onSegment(b1, b2, a1)) || (d2 == 0 && onSegment(b1, b2, a2))
            || (d3 == 0 && onSegment(a1, a2, b1)) || (d4 == 0 && onSegment(a1, a2, b2));
    }

    //p is collinear with s1-s2: is it within the segment's box
    static bool onSegment(Vector2 s1, Vector2 s2, Vector2 p)
    {
        return Mathf.Min(s1.x, s2.x) <= p.x && p.x <= Mathf.Max(s1.x, s2.x)
            && Mathf.Min(s1.y, s2.y) <= p.y && p.y <= Mathf.Max(s1.y, s2.y);
    }

    /// <summary>
    /// Whether the segment p1-p2 reaches the circle (centre, radius): its nearest point is within
    /// the radius.
    /// </summary>
    public static bool IsCircleIntersectLineSeg(Vector2 center, float radius, Vector2 p1, Vector2 p2)
    {
        Vector2 d = p2 - p1;
        float len2 = d.x * d.x + d.y * d.y;
        float t = 0;
        if (len2 > 0)
        {
            t = Mathf.Clamp01(((center.x - p1.x) * d.x + (center.y - p1.y) * d.y) / len2);
        }
        return IsPointInCircle(center, radius, new Vector2(p1.x + t * d.x, p1.y + t * d.y));
    }

    public static bool IsPointInCircle(Vector2 center, float radius, Vector2 p)
    {
        float dx = p.x - center.x;
        float dy = p.y - center.y;
        return dx * dx + dy * dy <= radius * radius;
    }
}
