/*
 * Turns an NGUI scroll view into a pager. On drag start it records the x position. On drag finish
 * it uses the dragged distance to decide whether to turn one page, keeps currPage between 1 and
 * maxPage, reports the page through pageCallBack and lets a SpringPanel settle the view. A page is
 * taken to be one screen width wide, read once in Start.
 */
using UnityEngine;
using System;



public class MoveToNear: MonoBehaviour
{
    public SwitchPageCallBack pageCallBack;
    UIScrollView scrollView;
    SpringPanel spring;
    float startPos;
    int scWidth;
    bool switchPage;
    /// <summary>
    /// Fraction of the screen width that a drag must reach to change the page.
    /// </summary>
    public float jumpRange = 0.33333334f;

    int currPage = 1;
    int maxPage = 1;

    public delegate void SwitchPageCallBack(int currPage);

    void Start()
    {
        scWidth = Screen.width;
        scrollView = GetComponent<UIScrollView>();
        spring = GetComponent<SpringPanel>();
        scrollView.onDragFinished += OnDragFinished;
        scrollView.onDragStarted += OnDragStarted;
    }

    public void SetCurrPage(int page)
    {
        currPage = page;
    }

    public void SetMaxPage(int page)
    {
        maxPage = page;
    }

    void OnDragFinished()
    {
        // A drag that ends while the spring is still running is ignored.
        if (spring.enabled)
        {
            return;
        }
        enabled = true;
        float distance = transform.localPosition.x - startPos;
        // Example: a 1080-wide screen with jumpRange 1/3 needs at least 360; a drag of -400 turns
        // to the next page, while a drag of +200 springs back.
        if (Mathf.Abs(distance) < scWidth * jumpRange)
        {
            distance = 0;
            switchPage = false;
        }
        else
        {
            switchPage = true;
        }

        if (switchPage)
        {
            // A drag to the left (negative distance) moves to the next page.
            if (distance < 0)
            {
                currPage++;
            }
            else
            {
                currPage--;
            }

            if (currPage < 1)
            {
                currPage = 1;
                distance = 0;
            }
            else if (currPage > maxPage)
            {
                currPage = maxPage;
                distance = 0;
            }

            if (pageCallBack != null)
            {
                pageCallBack(currPage);
            }
        }
        // The spring moves one full screen width in the drag direction, or back to startPos when
        // distance was zeroed, including when currPage was clamped at either end.
        spring.target = new Vector3(startPos + Math.Sign(distance) * scWidth, transform.localPosition.y, transform.localPosition.z);
        spring.enabled = true;
    }

    void OnDragStarted()
    {
        spring.enabled = false;
        startPos = transform.localPosition.x;
    }
}
