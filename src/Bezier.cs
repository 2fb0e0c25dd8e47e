using UnityEngine;

/// <summary>
/// Cubic Bezier curve from p0 to p3. p1 is the control point at the start; p2 is the control point at
/// the end given as an offset from p3, so a zero p2 lets the curve arrive straight at p3.
/// </summary>
public class Bezier
{
    public Vector3 p0;
    public Vector3 p1;
    public Vector3 p2;
    public Vector3 p3;

    public Bezier(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
    {
        p0 = v0;
        p1 = v1;
        p2 = v2;
        p3 = v3;
    }

    /// <summary>
    /// The point at t, from 0 (p0) to 1 (p3).
    /// </summary>
    public Vector3 GetPointAtTime(float t)
    {
        Vector3 c2 = p3 + p2;
        float u = 1f - t;
        return p0 * (u * u * u) + p1 * (3f * u * u * t) + c2 * (3f * u * t * t) + p3 * (t * t * t);
    }
}
