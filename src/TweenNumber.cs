using System;

/// <summary>
/// Counts the number shown by the label on this object to the end value, calling onFinish when a
/// tween gets there.
/// </summary>
public class TweenNumber : TweenValue
{
    public Action onFinish;

    private UILabel label;

    public void setEndValue(float value)
    {
        runTo(value);
    }

    protected override void draw()
    {
        if (label == null)
        {
            label = GetComponent<UILabel>();
        }
        if (label != null)
        {
            label.text = UnityEngine.Mathf.RoundToInt(value).ToString();
        }
    }

    protected override void onReached()
    {
        if (onFinish != null)
        {
            onFinish();
        }
    }
}
