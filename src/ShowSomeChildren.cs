/*
 * Keeps the first initShowCount children, in hierarchy order, active and deactivates the rest;
 * this runs at Start and whenever ShowCount changes.
 */
using UnityEngine;

public class ShowSomeChildren : MonoBehaviour
{
    public int initShowCount = 1;

    public int ShowCount
    {
        get
        {
            return initShowCount;
        }
        set
        {
            // Setting the same value skips the refresh; a count of zero or less hides every child.
            if (initShowCount == value)
            {
                return;
            }
            initShowCount = value;

            flushItems();
        }
    }
    void Start()
    {
        flushItems();
    }

    void flushItems()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive((i < initShowCount));
        }
    }
}
