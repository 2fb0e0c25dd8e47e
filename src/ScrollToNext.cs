/*
 * Snaps a scroll view to stops that are whole multiples of scrollDistance, each known by an index.
 * When a drag ends, or while the view is idle with the spring off, the current offset is rounded
 * to an index and the SpringPanel is aimed at that index's position; switchCallBack reports any
 * new index. setIndex moves straight to a chosen index and does not call the callback.
 */
using UnityEngine;
using System;

public class ScrollToNext : MonoBehaviour
{
    public delegate void SwitchCallBack(int currentIndex);

    public SwitchCallBack switchCallBack;

    public int currentIndex;

    public int minIndex;

    public int maxIndex;

    UIScrollView scrollView;

    SpringPanel spring;

    /// <summary>
    /// Fraction of scrollDistance that the view must pass beyond a stop to round away from it.
    /// </summary>
    public float scrollRange = 0.33333334f;

    public float scrollDistance = 100;

    float startPos;

    bool isBeginDrag;

    bool isInit = false;

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        scrollView = GetComponent<UIScrollView>();

        spring = GetComponent<SpringPanel>();
        if (spring == null)
        {
            spring = gameObject.AddComponent<SpringPanel>();
        }

        scrollView.onDragStarted += OnDragStarted;
        scrollView.onDragFinished += OnDragFinished;


    }

    void Awake()
    {
        init();
    }

    void Update()
    {
        // Checks again only when neither a drag nor the spring is moving the view.
        if (!isBeginDrag && !spring.enabled)
        {
            updateIndex();
        }
    }

    void OnDragStarted()
    {
        isBeginDrag = true;
        // Stopping the spring lets the drag move the view freely.
        spring.enabled = false;
    }

    void OnDragFinished()
    {
        if (!isBeginDrag)
        {
            return;
        }

        isBeginDrag = false;
        updateIndex();
    }

    public void setIndex(int index)
    {
        currentIndex = index;
        spring.target = getCurrentPosition();
        spring.enabled = true;
    }

    void updateIndex()
    {
        int index = getIndex();
        if (index != currentIndex)
        {
            currentIndex = index;

            spring.target = getCurrentPosition();
            spring.enabled = true;

            if (switchCallBack != null)
            {
                switchCallBack(currentIndex);
            }
        }
        else if (spring.target != (Vector3)transform.localPosition)
        {
            // The index has not changed but the view is off its stop, so the spring restarts
            // toward the existing target.
            spring.enabled = true;
        }
    }

    int getIndex()
    {
        float pos = scrollView.movement == UIScrollView.Movement.Horizontal ? transform.localPosition.x : transform.localPosition.y;

        // Example with scrollDistance 100 and scrollRange 1/3: pos -250 gives v0 -2 and cha -50,
        // which passes 33.3, so the index is -3; pos -220 stays at -2.
        var v0 = (int)(pos / scrollDistance);
        var cha = pos - v0 * scrollDistance;

        var v1 = v0 + (System.Math.Abs(cha) >= scrollRange * scrollDistance ? Math.Sign(cha) : 0);
        // Leaving both minIndex and maxIndex at zero turns clamping off.
        return (minIndex == 0 && maxIndex == 0) ? v1 : System.Math.Max(minIndex, System.Math.Min(maxIndex, v1));
    }

    Vector3 getCurrentPosition()
    {
        Vector3 position = Vector3.zero;
        switch (scrollView.movement)
        {
            case UIScrollView.Movement.Vertical:
                // The other axes are set to zero rather than kept.
                position = new Vector3(0, currentIndex * scrollDistance, 0);
                break;
            case UIScrollView.Movement.Horizontal:
                position = new Vector3(currentIndex * scrollDistance, 0, 0);
                break;
            default:
                break;
        }
        return position;
    }




}
