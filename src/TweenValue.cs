using UnityEngine;

/// <summary>
/// A number shown by a widget that runs from its value to an end value: with isTween over duration
/// seconds, drawn each frame; otherwise it jumps there. TweenLoopFill draws it as a bar, TweenNumber
/// as a label.
/// </summary>
public abstract class TweenValue : MonoBehaviour
{
    public bool isTween = true;
    public float duration = 0.5f;
    public float value;
    public float endValue;

    private float speed;

    public virtual void setValue(float value)
    {
        this.value = value;
        endValue = value;
        draw();
    }

    protected void runTo(float endValue)
    {
        this.endValue = endValue;
        speed = duration > 0f ? Mathf.Abs(endValue - value) / duration : 0f;
        if (!isTween || speed <= 0f)
        {
            value = endValue;
        }
        draw();
    }

    void Update()
    {
        if (value == endValue)
        {
            return;
        }
        value = Mathf.MoveTowards(value, endValue, speed * Time.deltaTime);
        draw();
        if (value == endValue)
        {
            onReached();
        }
    }

    protected abstract void draw();

    /// <summary>
    /// Called when a tween gets to the end value.
    /// </summary>
    protected virtual void onReached()
    {
    }
}
