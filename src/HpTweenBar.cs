/*
 * Draws a health bar split into step stacked layers, with a counter label and a shadow sprite that
 * briefly shows the amount just lost. setPercent maps a 0 to 1 value onto the layer fill amounts;
 * setPercentTween is the same call with the shadow turned on. A coroutine clears the shadow 0.25
 * seconds after each update. lastStep remembers the layer so that a change of layer refills the
 * shadow.
 */
using UnityEngine;
using System.Collections;

public class HpTweenBar : MonoBehaviour
{
    public UISprite first;
    public UISprite shadow;
    public UISprite second;
    public UILabel labStep;

    public int step = 1;

    public int totalWidth;

    private int lastStep = 0;

    private UISprite firstSp;


    public bool isBossBlood;
    // Use this for initialization
    void Start()
    {

    }

    public void setPercent(float v, int count = 1, bool showShadow = false)
    {
        if (v < 0)
        {
            v = 0;
        }
        float firstpha = v;

        int per = 0;
        float first_per = 0;
        float second_per = 1f;
        bool tweenFirst = true;
        if (step <= 1)
        {
            if (labStep)
            {
                labStep.text = string.Empty;
            }
            if (second)
            {
                second.fillAmount = 0;
            }
        }
        else
        {
            // Example with step 3: v 0.5 gives 149 % 100, so a fill of 0.49 and per 1 (label
            // "X2"); v 0.2 gives a fill of 0.59 and per 0. The -1 makes an exact layer boundary
            // show as 0.99 of the lower layer rather than an empty upper one.
            firstpha = ((int)(v * step * 100 - 1) % 100) * 0.01f;
            per = (int)(v * 100 * step * 0.01f - 0.01f);

            if (labStep)
            {
                if (per > 0)
                {
                    labStep.text = "X" + (per + 1);
                }
                else
                {
                    labStep.text = string.Empty;
                }
            }

            // Above the last layer, second is shown full as the layer underneath. On the last
            // layer first is emptied and, when second exists, the remaining fill moves onto
            // second.
            if (per >= 1)
            {
                if (second)
                {
                    second.fillAmount = second_per;
                }
            }
            else
            {
                first.fillAmount = first_per;
                if (second)
                {
                    tweenFirst = false;
                }
            }
        }


        if (showShadow && shadow)
        {
            // The shadow takes the fill from before this update, so it covers the lost portion
            // until delayShadow clears it.
            shadow.fillAmount = tweenFirst ? first.fillAmount : second.fillAmount;

            if(lastStep != per)
            {
                shadow.fillAmount = second_per;
                lastStep = per;
            }
            // StopAllCoroutines restarts the 0.25 second clear on every hit; a coroutine can only
            // be started on an active object.
            if(gameObject.activeInHierarchy)
            {
                StopAllCoroutines();
                StartCoroutine(delayShadow());
            }
        }

        if (second)
        {
            if(tweenFirst)
            {
                first.fillAmount = firstpha;
            }
            else
            {
                second.fillAmount = firstpha;
            }
        }
        else
        {
            first.fillAmount = firstpha;
        }
    }



    IEnumerator delayShadow()
    {
        yield return new WaitForSeconds(0.25f);
        shadow.fillAmount = 0;
    }

    public void setPercentTween(float v, int count = 1)
    {
        setPercent(v, count, true);
    }
}
