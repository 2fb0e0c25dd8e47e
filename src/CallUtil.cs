using UnityEngine;

/// <summary>
/// Vector helpers of the skill code.
/// </summary>
public class CallUtil
{
    /// <summary>
    /// Angle in radians of the line from a to b, so (cos, sin) of it points from a towards b.
    /// </summary>
    public static float CalTowVec2Rad(Vector2 a, Vector2 b)
    {
        return Mathf.Atan2(b.y - a.y, b.x - a.x);
    }

    public static float CalTowVec2Dis(Vector2 a, Vector2 b)
    {
        return Vector2.Distance(a, b);
    }
}
