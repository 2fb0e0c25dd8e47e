// Replaces NGUI: its helpers NGUITools and NGUIMath (the parts src and this replacement call) and the
// DoNotObfuscateNGUI attribute that NGUI puts on its own types.
using UnityEngine;

public class DoNotObfuscateNGUI : System.Attribute { }

public static class NGUITools
{
    /// <summary>Kept in memory: there is no system clipboard here.</summary>
    public static string clipboard;

    /// <summary>A copy of prefab under parent, at the parent's origin with no rotation and scale 1, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>The T on go or on the nearest of its parents; it only looks, it adds nothing.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            T comp;
            if (t.TryGetComponent(out comp)) return comp;
        }
        return null;
    }
}

public static class NGUIMath
{
    /// <summary>Where the pivot lies in the rectangle: x 0 left to 1 right, y 0 bottom to 1 top.</summary>
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
        if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
        return v;
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        return CalculateRelativeWidgetBounds(trans, trans, false);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        return CalculateRelativeWidgetBounds(relativeTo, content, false);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
    {
        return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
    }

    /// <summary>The box, in relativeTo's space, around the rectangles of the enabled widgets under content (0 size if none).</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        bool isSet = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        if (relativeTo == null || content == null) return b;
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>(considerInactive))
        {
            if (!considerInactive && !w.enabled) continue;
            Vector4 d = w.drawingDimensions;
            Vector3[] corners = { new Vector3(d.x, d.y), new Vector3(d.x, d.w), new Vector3(d.z, d.w), new Vector3(d.z, d.y) };
            foreach (Vector3 c in corners)
            {
                Vector3 v = relativeTo.InverseTransformPoint(w.transform.TransformPoint(c));
                if (isSet) b.Encapsulate(v);
                else
                {
                    isSet = true;
                    b = new Bounds(v, Vector3.zero);
                }
            }
        }
        return b;
    }

    /// <summary>How far a rectangle must move to lie within an area; one larger than the area must cover it.</summary>
    public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
    {
        Vector2 offset = Vector2.zero;
        float contentX = maxRect.x - minRect.x, contentY = maxRect.y - minRect.y;
        float areaX = maxArea.x - minArea.x, areaY = maxArea.y - minArea.y;
        if (contentX > areaX)
        {
            minArea.x -= contentX - areaX;
            maxArea.x += contentX - areaX;
        }
        if (contentY > areaY)
        {
            minArea.y -= contentY - areaY;
            maxArea.y += contentY - areaY;
        }
        if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
        if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
        if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
        if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
        return offset;
    }

    /// <summary>The share of the way a spring of this strength covers in deltaTime, stepped by milliseconds.</summary>
    public static float SpringLerp(float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        float step = 0.001f * strength;
        float cumulative = 0f;
        for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, step);
        return cumulative;
    }

    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
    }
}
