/*
 * Moves the object in local x and y from from to to over durationTime seconds, with each axis
 * eased by its own curve. Reset, which runs on enable, rescales time so each curve's full key
 * range fits the duration, then snaps the object to from. Update then advances time and lerps
 * until currTime passes durationTime.
 */
using UnityEngine;

/// <summary>
/// 
/// 两个AnimateCurve驱动物体的位置
/// 
/// </summary>
public class CurvePostion : MonoBehaviour {

    //滚动时间的曲线
    public AnimationCurve xCv;
    public AnimationCurve yCv;
    

    public float durationTime = 0.7f;
    
    private Vector3 tempPos;
    private float tempX, tempY;

    public Vector3 from;
    public Vector3 to;

    
    private float xCvTime, yCvTime;
    private float xRatio, yRatio;
    private float currTime;
    // Use this for initialization
    void Start () {
        
    }
    
    void Update () {
        //此时不能继续滚动
        if (currTime > durationTime)
        {
            return;
        }


        currTime += Time.deltaTime;

        // The ratio maps seconds to curve time. A curve whose last key is at time 1, with
        // durationTime 0.7, gives a ratio of about 1.43, so 0.35s samples the curve at 0.5.
        tempX = xCv.Evaluate(currTime*xRatio);
        tempY = yCv.Evaluate(currTime * yRatio);
        
        tempPos.x =  Mathf.Lerp(from.x, to.x, tempX);
        tempPos.y = Mathf.Lerp(from.y, to.y, tempY);

        this.transform.localPosition = tempPos;
    }

    public void Reset()
    {
        xCvTime = xCv[xCv.length-1].time;
        yCvTime = yCv[yCv.length-1].time;

        xRatio = xCvTime / durationTime;
        yRatio = yCvTime / durationTime;

        // z comes from from and is never changed by Update.
        tempPos = from;
        this.transform.localPosition = tempPos;
        currTime = 0;
    }
    

    /// <summary>
    /// The lerp reads from and to every frame, so new endpoints affect a running move at once. The
    /// object snaps to from only on Reset.
    /// </summary>
    public void SetFromToPosition(Vector3 from,Vector3 to)
    {
        this.from = from;
        this.to = to;
    }

    void OnEnable()
    {
        Reset();
    }
}
