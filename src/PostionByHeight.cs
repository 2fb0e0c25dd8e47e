/*
 * Bends a vertical NGUI scroll list: each item shifts sideways by curve according to its height in
 * the panel, lifts its "main" child, and sets widget depths from that shift. Static fields are
 * shared by every item. isEffect turns the per-frame update on during drags and off when scrolling
 * or the spring stops. nearest tracks the item closest to a fixed point, so a finished drag
 * springs the panel to that item. Clicking an item's "main" child springs the panel to that item.
 */
using UnityEngine;

public class PostionByHeight:MonoBehaviour
{
    public static int maxDepth = 100;

    public static float power = 0;

    public static bool isEffect = true;
    
    public static PostionByHeight nearest;

    public AnimationCurve curve;

    public UIPanel panel;

    public SpringPanel spring;

   

    public float dis;

    public UIWidget[] highs;

    public UIWidget[] lows;

    public UIScrollView srollView;

    private bool isMoving;

    void Start()
    {   
        srollView.onDragStarted += startMove;
        srollView.onStoppedMoving += endMove;
        srollView.onDragFinished += DragFinished;
        spring.onFinished += endMove;
        if (nearest == null)
            nearest = this;
        Move();

        UIEventListener.Get(transform.Find("main").gameObject).onClick += MoveTo; 
    }

    void startMove()
    {
        isEffect = true;
    }

    void endMove()
    {
        isEffect = false;
    }

    void DragFinished()
    {
        nearest.MoveTo(null);
    }

    void Update()
    {
        if (isEffect)
            Move();

       
    }

    void Move()
    {
        var pos = transform.localPosition;
        // ratio is the item's height within the clip region; for example, pos.y 0, clip offset 0
        // and clip height 720 give 0.5.
        float ratio = (-pos.y + 0 + 360 + panel.clipOffset.y) / panel.finalClipRegion.w;

        // dis is how far the panel must move to bring this item to the fixed point, the same
        // amount that MoveTo springs by.
        dis = -transform.localPosition.y + 40 + panel.clipOffset.y;
        if(Mathf.Abs(dis) < Mathf.Abs(nearest.dis))
        {
            nearest = this;
        }


        pos.x = -curve.Evaluate(ratio) * 200 * power;
        transform.localPosition = pos;

        transform.Find("main").localPosition = new Vector3(0, getDis((0.5f- ratio), 60, 0));

        // Example: pos.x 0 gives |0 - 100| / 200 * 100 = 50, so lows get depths 50, 51 and so on,
        // and every high gets the last low's depth. highs therefore needs lows to be non-empty.
        var d = (int)(Mathf.Abs(pos.x - 100) / (200) * maxDepth);
        for (int i = 0; i < lows.Length; i++)
        {
            lows[i].depth = d + i; 
        }
        for (int i = 0; i < highs.Length; i++)
        {
            highs[i].depth = lows[lows.Length - 1].depth; 
        }
    }

    int getDis(float cha, int max, int min)
    {
        // The result rises from 0 toward max as |cha| grows to 0.1, then falls back to min at
        // |cha| 1, and keeps cha's sign. With max 60 and min 0, cha 0.05 gives 30 and cha 0.2
        // gives 53.
        float c = cha / Mathf.Abs(cha);
        if(cha >= 1 || cha <= -1)
        {
            return (int)(min * c);
        }
        else if(cha  > 0.1f || cha < -0.1f)
        {
            cha *= c;
            return (int)(Mathf.Lerp(max, min, (cha - 0.1f) * 10 / 9) * c);
        }
        else
        {
            cha *= c;
            return (int)(Mathf.Lerp(0, max, (cha) * 10) * c);
        }

    }

    public void MoveTo(GameObject g)
    {
        float moveDis = -transform.localPosition.y + 40 + panel.clipOffset.y;

        spring.target = panel.transform.localPosition + new Vector3(0, moveDis, 0);
        spring.enabled = true;

        isEffect = true;
    }
    
}
