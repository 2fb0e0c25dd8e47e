using UnityEngine;

/// <summary>
/// Used with wheel turntable，this component is used for walling, iterating
/// </summary>
public class WheelLight : MonoBehaviour
{
    public delegate void RollEnd();   //display end delegate
    public RollEnd onRollEnd;
    public delegate void RollChange(float value);  //When changing the corotation value of the turntable delegate
    public RollChange onRollChange;

    public AnimationCurve animationCurve;  //This is used to pack in and decelerate the tween curve
    private bool isStart;
    private float currentTime;
    private float currentValue;
    private float endValue;
    public float totalCircle = 10f;  //When rolling, the number of turntable week will be turned
    public float circleValue = 360f;  //The corotation value of the turntables
    public float rollBaseCount = 30f;  //The table is turned to next, and the minimum is the plate angle
    public float totalTime = 4f;  //Walling totalTime

    /// <summary>
    /// currentTime runs from 0 to 1 over totalTime seconds and feeds the curve; Min caps an
    /// overshooting curve at endValue. The roll ends only if the curve reaches 1.
    /// </summary>
    void Update()
    {
        if (!isStart)
        {
            return;
        }
        currentTime += Time.deltaTime / totalTime;
        currentValue = Mathf.Min(endValue, animationCurve.Evaluate(currentTime) * endValue);
        if (onRollChange != null)
        {
            onRollChange(currentValue);
        }
        if (currentValue >= endValue)
        {
            isStart = false;
            if (onRollEnd != null)
            {
                onRollEnd();
            }
        }
    }

    /// <summary>
    /// When the drawer is walling, call the function, at the moment the parameter is incoming
    /// </summary>
    /// <param name="endIndex">Table the numbers that should stop</param>
	public void startRoll(int endIndex)
    {
        isStart = true;
        currentTime = 0;
        currentValue = 0;
        // Full turns plus the stop slot, e.g. 10 * 360 + 3 * 30 = 3690 degrees for index 3 with
        // the defaults.
        endValue = totalCircle * circleValue + endIndex * rollBaseCount;
    }

}
