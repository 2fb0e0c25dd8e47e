/*
 * Moves a scroll view one scrollDistance step at a time with a SpringPanel, in either direction.
 * Each move is clamped to bounds that come from the number of active children under gridParent.
 * Awake adds a SpringPanel if there is none and computes the bounds once, so updateBounds must be
 * called again after the children change.
 */
using UnityEngine;

public class ScrollSwitch : MonoBehaviour
{
    UIScrollView scrollView;

    SpringPanel spring;

    public float scrollDistance = 210;

    public Transform gridParent;

    float minBound;

    float maxBound;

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
        updateBounds();
    }

    void Awake()
    {
        init();
    }

    public void updateBounds()
    {
        int childLength = 0;
        if (gridParent != null)
        {
            foreach (Transform t in gridParent)
            {
                if (t.gameObject.activeSelf)
                {
                    childLength++;
                }
            }
        }
        // Example: 4 active children and scrollDistance 210 give minBound -420 and maxBound 0.
        minBound = -childLength * scrollDistance / 2;
        maxBound = 0;
    }

    public void switchMin()
    {
        onSwitch(-1);
    }

    public void switchAdd()
    {
        onSwitch(1);
    }


    void onSwitch(int direction)
    {
        spring.target = getCurrentPosition(direction);
        spring.enabled = true;
    }

    Vector3 getCurrentPosition(int direction)
    {
        float pos = scrollView.movement == UIScrollView.Movement.Vertical ? transform.localPosition.y : transform.localPosition.x;
        // Continuing the example, from -300 switchAdd aims at -90, while switchMin is clamped to
        // -420.
        float ret = System.Math.Max(minBound, System.Math.Min(maxBound, pos + direction * scrollDistance));
        Vector3 p = Vector3.zero;
        switch (scrollView.movement)
        {
            case UIScrollView.Movement.Vertical:
                p = new Vector3(transform.localPosition.x, ret, transform.localPosition.z);
                break;
            case UIScrollView.Movement.Horizontal:
                p = new Vector3(ret, transform.localPosition.y, transform.localPosition.z);
                break;
            // For any movement other than vertical or horizontal, the spring target stays the zero
            // vector.
            default:
                break;
        }

        return p;
    }
}
