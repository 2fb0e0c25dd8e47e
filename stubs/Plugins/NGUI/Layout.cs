// Replaces NGUI: layout and scrolling (UIGrid, UITable, UIScrollView, UIWrapContent, UICenterOnChild,
// SpringPanel). Grids and tables place their children, a scroll view moves its content against the panel's
// clip region, and a spring panel eases it to a target each frame.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Places its children in cells of cellWidth x cellHeight, maxPerLine to a line (0: one line).</summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Inactive children take no cell.</summary>
    public bool hideInactive = true;

    /// <summary>Lays the children out again in the next Update.</summary>
    public bool repositionNow { set { if (value) enabled = true; } }

    // As in NGUI the grid lays out once at start and on demand, and is switched off in between.
    void Start()
    {
        Reposition();
        enabled = false;
    }

    void Update()
    {
        Reposition();
        enabled = false;
    }

    public List<Transform> GetChildList() { return ChildList(transform, hideInactive); }

    /// <summary>The children of t in order, without the inactive ones when hideInactive.</summary>
    internal static List<Transform> ChildList(Transform t, bool hideInactive)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (!hideInactive || c.gameObject.activeSelf) list.Add(c);
        }
        return list;
    }

    public void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in GetChildList())
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}

/// <summary>Places its children by their own widget sizes, columns to a row (0: one row), top-left aligned, padding around each.</summary>
public class UITable : MonoBehaviour
{
    public int columns = 0;
    public Vector2 padding = Vector2.zero;
    /// <summary>Inactive children take no cell.</summary>
    public bool hideInactive = true;

    public bool repositionNow { set { if (value) enabled = true; } }

    void Start()
    {
        Reposition();
        enabled = false;
    }

    void LateUpdate()
    {
        Reposition();
        enabled = false;
    }

    public void Reposition()
    {
        List<Transform> children = UIGrid.ChildList(transform, hideInactive);
        int cols = columns > 0 ? columns : children.Count;
        int rows = columns > 0 ? (children.Count + columns - 1) / columns : 1;
        Bounds[] cells = new Bounds[children.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < children.Count; ++i)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(children[i], children[i], !hideInactive);
            Vector3 scale = children[i].localScale;
            b.SetMinMax(Vector3.Scale(b.min, scale), Vector3.Scale(b.max, scale));
            cells[i] = b;
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], b.size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], b.size.y);
        }
        float xOffset = 0f, yOffset = 0f;
        for (int i = 0; i < children.Count; ++i)
        {
            Bounds b = cells[i];
            Vector3 pos = children[i].localPosition;
            pos.x = xOffset - b.min.x + padding.x;
            pos.y = -yOffset - b.max.y - padding.y;
            children[i].localPosition = pos;
            xOffset += colWidth[i % cols] + padding.x * 2f;
            if ((i + 1) % cols == 0)
            {
                xOffset = 0f;
                yOffset += rowHeight[i / cols] + padding.y * 2f;
            }
        }
    }
}

/// <summary>
/// Moves its content (the widgets under it) against the clip region of the UIPanel on the same object: the
/// transform moves one way and the clip offset the other, so the clip region stays where it is. It takes
/// OnPress(bool) and OnDrag(Vector2) as UICamera would send them; on release it springs back within the panel.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public bool restrictWithinPanel = true;
    public float scrollWheelFactor = 0.25f;

    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onStoppedMoving;
    /// <summary>A drag let go past the top of the content.</summary>
    public OnDragNotification onMovingTop;
    /// <summary>A drag let go past the bottom of the content.</summary>
    public OnDragNotification onMovingBottom;

    UIPanel mPanel;
    bool mPressed;

    public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }

    public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; } }

    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted; } }

    /// <summary>Puts the content's top-left corner at the clip region's top-left corner.</summary>
    public void ResetPosition()
    {
        if (enabled && gameObject.activeInHierarchy) SetDragAmount(0f, 0f, false);
    }

    /// <summary>x, y from 0 to 1: how far the clip region is along the content (0, 0 is the top-left).</summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        DisableSpring();
        Bounds b = bounds;
        if (b.min.x == b.max.x || b.min.y == b.max.y) return;
        Vector4 clip = panel.finalClipRegion;
        Vector2 soft = panel.clipSoftness;
        float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
        float ox = Mathf.Lerp(b.min.x + hx - soft.x, b.max.x - hx + soft.x, x);
        float oy = Mathf.Lerp(b.max.y - hy + soft.y, b.min.y + hy - soft.y, y);
        Vector3 pos = transform.localPosition;
        if (canMoveHorizontally) { pos.x += clip.x - ox; clip.x = ox; }
        if (canMoveVertically) { pos.y += clip.y - oy; clip.y = oy; }
        transform.localPosition = pos;
        Vector4 cr = panel.baseClipRegion;
        panel.clipOffset = new Vector2(clip.x - cr.x, clip.y - cr.y);
    }

    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        Vector2 co = panel.clipOffset;
        co.x -= relative.x;
        co.y -= relative.y;
        panel.clipOffset = co;
    }

    /// <summary>Moves delta x scrollWheelFactor of the content's length towards its end (down or right).</summary>
    public void Scroll(float delta)
    {
        if (!enabled || !gameObject.activeInHierarchy || scrollWheelFactor == 0f) return;
        DisableSpring();
        Vector3 size = bounds.size;
        float f = delta * scrollWheelFactor;
        MoveRelative(new Vector3(canMoveHorizontally ? -f * size.x : 0f, canMoveVertically ? f * size.y : 0f, 0f));
    }

    /// <summary>Takes the position from the scroll bars; there are none here, so the position stays.</summary>
    public void UpdatePosition()
    {
    }

    /// <summary>How far the content must move to lie within the clip region (NGUI's CalculateConstrainOffset).</summary>
    Vector3 ConstrainOffset()
    {
        Bounds b = bounds;
        Vector4 cr = panel.finalClipRegion;
        Vector2 soft = panel.clipSoftness;
        Vector2 minArea = new Vector2(cr.x - cr.z * 0.5f + soft.x, cr.y - cr.w * 0.5f + soft.y);
        Vector2 maxArea = new Vector2(cr.x + cr.z * 0.5f - soft.x, cr.y + cr.w * 0.5f - soft.y);
        Vector3 offset = NGUIMath.ConstrainRect(b.min, b.max, minArea, maxArea);
        if (!canMoveHorizontally) offset.x = 0f;
        if (!canMoveVertically) offset.y = 0f;
        return offset;
    }

    void DisableSpring()
    {
        SpringPanel sp;
        if (TryGetComponent(out sp)) sp.enabled = false;
    }

    void OnPress(bool pressed)
    {
        if (!enabled || mPressed == pressed) return;
        mPressed = pressed;
        if (pressed)
        {
            DisableSpring();
            if (onDragStarted != null) onDragStarted();
            return;
        }
        Vector3 constraint = restrictWithinPanel ? ConstrainOffset() : Vector3.zero;
        if (constraint.y > 0f && onMovingTop != null) onMovingTop();
        if (constraint.y < 0f && onMovingBottom != null) onMovingBottom();
        if (onDragFinished != null) onDragFinished();
        if (constraint.sqrMagnitude > 0.1f)
        {
            SpringPanel sp = SpringPanel.Begin(gameObject, transform.localPosition + constraint, 13f);
            sp.onFinished = () => { if (onStoppedMoving != null) onStoppedMoving(); };
        }
        else if (onStoppedMoving != null) onStoppedMoving();
    }

    void OnDrag(Vector2 delta)
    {
        if (!enabled || !mPressed) return;
        MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
    }
}

/// <summary>
/// Eases the panel on its object towards target (strength: how fast), moving the clip offset the other way,
/// then switches itself off and runs onFinished.
/// </summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public static SpringPanel current;

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIPanel mPanel;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp;
        if (!go.TryGetComponent(out sp)) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    public static void Stop(GameObject go)
    {
        SpringPanel sp;
        if (go.TryGetComponent(out sp)) sp.enabled = false;
    }

    void Update()
    {
        if (mPanel == null) mPanel = GetComponent<UIPanel>();
        Vector3 before = transform.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, Time.deltaTime);
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done)
        {
            after = target;
            enabled = false;
        }
        transform.localPosition = after;
        if (mPanel != null)
        {
            Vector2 co = mPanel.clipOffset;
            co.x -= after.x - before.x;
            co.y -= after.y - before.y;
            mPanel.clipOffset = co;
        }
        if (done && onFinished != null)
        {
            current = this;
            onFinished();
            current = null;
        }
    }
}

/// <summary>
/// Recycles a few children as rows of a long list: children lie itemSize apart along the scroll view's
/// movement, and one that leaves the clip region by more than half the rows' length is moved to the other end
/// and handed to onInitializeItem with its new index (down the list: 0, -1, -2 ...; right: 0, 1, 2 ...).
/// </summary>
public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    /// <summary>When they differ, the range of realIndex that may be shown.</summary>
    public int minIndex = 0;
    public int maxIndex = 0;
    public OnInitializeItem onInitializeItem;

    UIPanel mPanel;
    UIScrollView mScroll;
    bool mHorizontal;
    bool mFirstTime = true;
    List<Transform> mChildren = new List<Transform>();

    void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        mFirstTime = false;
    }

    void LateUpdate()
    {
        if (mPanel != null) WrapContent();
    }

    bool CacheScrollView()
    {
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (mPanel == null || !mPanel.TryGetComponent(out mScroll)) return false;
        mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;
        return true;
    }

    /// <summary>Takes the children in their order along the movement and puts them itemSize apart.</summary>
    public void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;
        mChildren.Clear();
        for (int i = 0; i < transform.childCount; ++i) mChildren.Add(transform.GetChild(i));
        if (mHorizontal) mChildren.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else mChildren.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        for (int i = 0; i < mChildren.Count; ++i)
        {
            mChildren[i].localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(mChildren[i], i);
        }
    }

    public void WrapContent()
    {
        if (mPanel == null || mChildren.Count == 0) return;
        float extents = itemSize * mChildren.Count * 0.5f;
        Vector3[] corners = mPanel.worldCorners;
        Vector3 center = transform.InverseTransformPoint((corners[0] + corners[2]) * 0.5f);
        bool allWithinRange = true;
        for (int i = 0; i < mChildren.Count; ++i)
        {
            Transform t = mChildren[i];
            float distance = mHorizontal ? t.localPosition.x - center.x : t.localPosition.y - center.y;
            float shift = distance < -extents ? extents * 2f : distance > extents ? -extents * 2f : 0f;
            if (shift != 0f)
            {
                Vector3 pos = t.localPosition;
                if (mHorizontal) pos.x += shift; else pos.y += shift;
                int realIndex = Mathf.RoundToInt((mHorizontal ? pos.x : pos.y) / itemSize);
                if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
                {
                    t.localPosition = pos;
                    UpdateItem(t, i);
                }
                else allWithinRange = false;
            }
            else if (mFirstTime) UpdateItem(t, i);
        }
        mScroll.restrictWithinPanel = !allWithinRange;
    }

    /// <summary>Hands every child to onInitializeItem again where it stands, to show changed data.</summary>
    public void onlyFlushData()
    {
        for (int i = 0; i < mChildren.Count; ++i) UpdateItem(mChildren[i], i);
    }

    void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem == null) return;
        int realIndex = mScroll.movement == UIScrollView.Movement.Vertical
            ? Mathf.RoundToInt(item.localPosition.y / itemSize)
            : Mathf.RoundToInt(item.localPosition.x / itemSize);
        onInitializeItem(item.gameObject, index, realIndex);
    }
}

/// <summary>Springs the scroll view above it so that the child nearest the clip region's centre comes to the centre.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public SpringPanel.OnFinished onFinished;
    public OnCenterCallback onCenter;

    UIScrollView mScrollView;
    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    void Start() { Recenter(); }

    void OnEnable() { if (mScrollView != null) Recenter(); }

    void OnDragFinished() { if (enabled) Recenter(); }

    Vector3 PanelCenter()
    {
        Vector3[] corners = mScrollView.panel.worldCorners;
        return (corners[0] + corners[2]) * 0.5f;
    }

    public void Recenter()
    {
        if (mScrollView == null)
        {
            mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (mScrollView == null) return;
            mScrollView.onDragFinished += OnDragFinished;
        }
        Vector3 center = PanelCenter();
        Transform closest = null;
        float min = float.MaxValue;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy) continue;
            float d = (t.position - center).sqrMagnitude;
            if (d < min)
            {
                min = d;
                closest = t;
            }
        }
        CenterOn(closest, center);
    }

    public void CenterOn(Transform target)
    {
        if (mScrollView == null) mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (mScrollView != null) CenterOn(target, PanelCenter());
    }

    void CenterOn(Transform target, Vector3 panelCenter)
    {
        if (target != null && mScrollView != null)
        {
            Transform panelTrans = mScrollView.panel.transform;
            mCenteredObject = target.gameObject;
            Vector3 offset = panelTrans.InverseTransformPoint(target.position) - panelTrans.InverseTransformPoint(panelCenter);
            if (!mScrollView.canMoveHorizontally) offset.x = 0f;
            if (!mScrollView.canMoveVertically) offset.y = 0f;
            offset.z = 0f;
            SpringPanel.Begin(panelTrans.gameObject, panelTrans.localPosition - offset, springStrength).onFinished = onFinished;
        }
        else mCenteredObject = null;
        if (onCenter != null) onCenter(mCenteredObject);
    }
}
