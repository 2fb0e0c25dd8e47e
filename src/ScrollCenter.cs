/*
 * Reports which active child of this object lies closest to the center of a scroll view's panel.
 * Drag events from the scroll view turn a per-frame check on while dragging, with one last check
 * when the drag ends. onCenterChange fires only when the closest child changes.
 */
using UnityEngine;

public class ScrollCenter : MonoBehaviour
{
    public delegate void CenterChangeCallBack(GameObject go);

    public CenterChangeCallBack onCenterChange;

    public UIScrollView scrollView;

    bool isBeginDrag;

    bool isInit = false;

    Vector3 panelCenter;

    GameObject currentCenter;

    void init()
    {
        // The guard keeps the drag handlers from being added twice.
        if (isInit)
        {
            return;
        }
        isInit = true;

        scrollView.onDragStarted += OnDragStarted;
        scrollView.onDragFinished += OnDragFinished;
    }

    void Awake()
    {
        init();
    }

    void Update()
    {
        if (isBeginDrag)
        {
            updateCenter();
        }
    }

    void OnDragStarted()
    {
        isBeginDrag = true;
    }

    void OnDragFinished()
    {
        if (!isBeginDrag)
        {
            return;
        }

        isBeginDrag = false;
        updateCenter();
    }

    void updateCenter()
    {
        Vector3[] corners = scrollView.panel.worldCorners;
        // Corners 0 and 2 are opposite corners, so their midpoint is the panel's center.
        panelCenter = (corners[2] + corners[0]) * 0.5f;

        GameObject nearest = null;
        // A child farther than 9999 units away is never chosen.
        float nearestDistance = 9999;

        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeSelf)
            {
                continue;
            }
            var tt = scrollView.panel.cachedTransform;
            // Both points are brought into the panel's local space, so the distance is measured in
            // panel units.
            var tc = tt.InverseTransformPoint(t.position);
            var t2 = tt.InverseTransformPoint(panelCenter);
            float distance = Vector3.Distance(tc, t2);
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                nearest = t.gameObject;
            }
        }


        if (nearest != null && nearest != currentCenter)
        {
            currentCenter = nearest;
            if (onCenterChange != null)
            {
                onCenterChange(currentCenter);
            }

        }

    }


}
