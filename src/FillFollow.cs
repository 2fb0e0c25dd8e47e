/*
 * Makes one NGUI sprite follow another sprite's fill each LateUpdate. By default it copies the
 * target's fill amount, plus offset, onto its own sprite. In setposMode it instead slides its own
 * transform along x to the edge of the target's fill. Start caches only what the chosen mode
 * needs, so setposMode must be set before Start runs.
 */
using UnityEngine;

public class FillFollow : MonoBehaviour
{
    public UIBasicSprite target;
    private UIBasicSprite moveItem;


    public bool setposMode;
    
    Vector3 startPos;
    public Vector3 limitMix;
    public Vector3 limitMax;

	void Start () {
        if (!setposMode)
        {
            moveItem = GetComponent<UIBasicSprite>();
        }
        else
        {
            startPos = transform.localPosition;
        }
	}

    public float offset;

    // Update is called once per frame
    void LateUpdate()
    {
        if (!setposMode)
        {
            moveItem.fillAmount = target.fillAmount + offset;
        }
        else
        {
            if (target.invert)
            {
                // Example: width 200, fill 0.25 and offset 5 give start.x - 45 when the target is
                // inverted, and start.x + 55 (next branch) otherwise.
                transform.localPosition = startPos - new Vector3(target.fillAmount * target.width - offset, 0, 0);
            }
            else
            {
                transform.localPosition = startPos + new Vector3(target.fillAmount * target.width + offset, 0, 0);
            }

            // Equal limits, including both left at their zero default, turn clamping off;
            // otherwise Max then Min clamp each axis into the box between them.
            if (limitMix != limitMax)
            {
                transform.localPosition = Vector3.Max(limitMix, transform.localPosition);
                transform.localPosition = Vector3.Min(limitMax, transform.localPosition);
            }
        }
      
    }


}
