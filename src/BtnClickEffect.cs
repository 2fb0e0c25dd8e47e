/*
 * Gives a button press feedback: pressing plays every UITweener under it forward, and releasing
 * plays them in reverse. Awake sets up a TweenColor on each child sprite and label (darkening to
 * 74%) and a TweenScale on the root (shrinking to 90%), all lasting 0.04s. It then collects the
 * tweeners and hooks the NGUI press event. OnDisable snaps color and scale tweens back to their
 * start values, so a button hidden mid-press returns to its normal look.
 */
using UnityEngine;

public class BtnClickEffect : MonoBehaviour
{
    private TweenScale tweenScale;
    private UITweener[] tws;
    private UISprite[] sprites;
    private UILabel[] labels;

    private const float duration = 0.04f;

    void Awake()
    {
        sprites = GetComponentsInChildren<UISprite>(true);
        labels = GetComponentsInChildren<UILabel>(true);
        updateColor();
        updateTweenScale();


        // tws is gathered after updateColor and updateTweenScale so that the tweens they add are
        // included. Any other UITweener among the children is also driven by the press.
        if (tws == null)
        {
            tws = GetComponentsInChildren<UITweener>(true);
        }

        UIEventListener.Get(this.gameObject).onPress = onPressItem;

    }

    void OnDisable()
    {
        foreach (var tw in tws)
        {
            if (tw is TweenColor)
            {
                TweenColor tc = tw as TweenColor;
                tc.value = tc.from;
                tc.enabled = false;
            }
            if (tw is TweenScale)
            {
                TweenScale ts = tw as TweenScale;
                ts.value = ts.from;
                ts.enabled = false;
            }
        }
    }


    private void updateTweenColor(GameObject go, Color fromColor)
    {
        var color = go.GetComponent<TweenColor>();
        if (color == null)
        {
            color = go.AddComponent<TweenColor>();
        }

        color.from = fromColor;
        // Multiplying a Color scales alpha as well, so alpha also drops to 74%.
        color.to = fromColor * 0.74f;
        color.duration = duration;
        color.enabled = false;
    }

    private void updateTweenScale()
    {
        tweenScale = GetComponent<TweenScale>();
        if (tweenScale == null)
        {
            tweenScale = this.gameObject.AddComponent<TweenScale>();
        }

        // from is whatever localScale is at setup time, so running this while the button is shrunk
        // would record the smaller scale as the rest size.
        tweenScale.from = this.transform.localScale;
        tweenScale.to = this.transform.localScale * 0.9f;

        tweenScale.duration = duration;
        tweenScale.enabled = false;
    }

    private void onPressItem(GameObject go, bool isPress)
    {
        if (isPress == true)
        {
            foreach (var tw in tws)
            {
                tw.PlayForward();
                tw.enabled = true;
            }
        }
        else
        {
            foreach (var tw in tws)
            {
                tw.PlayReverse();
                tw.enabled = true;
            }
        }
    }

    /// <summary>
    /// Public so colors can be re-captured after a sprite or label color changes. It reuses each
    /// object's existing TweenColor.
    /// </summary>
    public void updateColor()
    {
        if (sprites != null)
        {
            foreach (var sprite in sprites)
            {
                updateTweenColor(sprite.gameObject, sprite.color);
            }
        }
        if (labels != null)
        {
            foreach (var label in labels)
            {
                updateTweenColor(label.gameObject, label.color);
            }
        }
    }
}
