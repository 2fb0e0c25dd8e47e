/*
 * Each frame moves this scroll view with target as a parallax layer, at scale times the target's
 * horizontal scroll, shifted by offset.
 */
using UnityEngine;

public class ScrollViewFollow : MonoBehaviour
{
    public UIScrollView target;

    UIScrollView self;

    public float offset = 0;

    public float scale = 0.5f;

    // Use this for initialization
    void Start()
    {
        self = GetComponent<UIScrollView>();
    }

    // Update is called once per frame
    void Update()
    {

        var o = self.panel.clipOffset;
        // offset is taken from the clip offset and added to the position, so together the two
        // still equal scale times the target's position plus its clip offset.
        o.x = target.panel.clipOffset.x * scale - offset;
        self.panel.clipOffset = o;

        var c = target.transform.localPosition.x * scale + offset;
        var p = self.transform.localPosition;
        p.x = c;
        self.transform.localPosition = p;
    }
}
