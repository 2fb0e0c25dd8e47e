/// <summary>
/// Fills the sprite on this object from a value whose whole part counts full loops of the bar: 0.5
/// shows half, 1.8 has run the bar once and shows 0.8, and a whole value above 0 shows it full. A
/// tween to the end value loops the bar on the way.
/// </summary>
public class TweenLoopFill : TweenValue
{
    private bool full;
    private UISprite sprite;

    public override void setValue(float value)
    {
        full = false;
        base.setValue(value);
    }

    /// <summary>
    /// full keeps the bar full once the end value is reached, e.g. at the top level.
    /// </summary>
    public void setEndValue(float value, bool full = false)
    {
        this.full = full;
        runTo(value);
    }

    protected override void draw()
    {
        if (sprite == null)
        {
            sprite = GetComponent<UISprite>();
        }
        if (sprite == null)
        {
            return;
        }
        float fill = value - UnityEngine.Mathf.Floor(value);
        if ((fill == 0f && value > 0f) || (full && value == endValue))
        {
            fill = 1f;
        }
        sprite.fillAmount = fill;
    }
}
