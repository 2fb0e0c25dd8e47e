using System;
using UnityEngine;

/// <summary>
/// Drives a UIWrapContent that recycles a few rows over a long list: Refresh sets the number of
/// rows, and each row that comes into view is handed to OnRenderEvent with its index in the list.
/// </summary>
public class UIWrapContentHelper
{
    public Action<GameObject, int> OnRenderEvent;

    private UIWrapContent wrapContent;

    public static UIWrapContentHelper Create(UIWrapContent wrapContent)
    {
        UIWrapContentHelper helper = new UIWrapContentHelper();
        helper.wrapContent = wrapContent;
        // A vertical list counts its rows down from 0, a horizontal one up, so the index is the
        // distance from the first row either way.
        wrapContent.onInitializeItem = delegate (GameObject go, int wrapIndex, int realIndex)
        {
            if (helper.OnRenderEvent != null)
            {
                helper.OnRenderEvent(go, Mathf.Abs(realIndex));
            }
        };
        return helper;
    }

    /// <summary>
    /// Limits scrolling to count rows and renders the rows in view again; resetScroll first moves
    /// the list back to its start.
    /// </summary>
    public void Refresh(int count, bool resetScroll)
    {
        if (resetScroll)
        {
            ResetScroll();
        }
        int last = Mathf.Max(count - 1, 0);
        wrapContent.minIndex = -last;
        wrapContent.maxIndex = last;
        wrapContent.onlyFlushData();
    }

    public void ResetScroll()
    {
        UIScrollView scrollView = wrapContent.GetComponentInParent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }
}
