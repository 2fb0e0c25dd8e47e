/*
 * Drives a one-shot animation of local position, uniform scale and NGUI widget alpha from
 * AnimationCurves sampled on a normalized clock, then destroys its GameObject. OnEnable records
 * which curves are usable, along with the start position and start time. Update turns elapsed time
 * into a curve parameter, applies each usable curve, and ends the object once the parameter
 * reaches 1.
 */
using UnityEngine;
using UnityEngine;

public class AdvancedTween : MonoBehaviour
{
    public AnimationCurve X;
    public AnimationCurve Y;
    public AnimationCurve Z;
    public float delay;
    public float time = 0.2f;
    public Vector3 power = Vector3.one;
    public AnimationCurve Scale;
    public AnimationCurve Alpha;
    public UIWidget widget;
    private bool hasX;
    private bool hasY;
    private bool hasZ;
    private bool hasScale;
    private bool hasAlpha;

    private Vector3 startPos;
    private Quaternion startRot;
    private Vector3 startRolePos;
    private float startTime;

    void OnEnable()
    {
        // A curve is used only if it has two or more keys. With fewer keys its axis keeps a zero
        // offset and the curve is never evaluated.
        hasX = X.length > 1;
        hasY = Y.length > 1;
        hasZ = Z.length > 1;
        hasScale = Scale.length > 1;
        hasAlpha = Alpha.length > 1;
        startPos = transform.localPosition;
        startTime = Time.time;
    }

    void Update()
    {
        // delay is measured in units of time, not seconds. With time 0.2 and delay 0.5, elapsed
        // 0.1s gives 0.1/0.2-0.5 = 0, so the curves start then and reach 1 at 0.3s.
        var realCurTime = (Time.time - startTime) / time - delay;
        if (realCurTime < 0)
        {
            return;
        }

        var calPos = Vector3.zero;
        if (hasX)
        {
            calPos.x = X.Evaluate(realCurTime);
        }
        if (hasY)
        {
            calPos.y = Y.Evaluate(realCurTime);
        }
        if (hasZ)
        {
            calPos.z = Z.Evaluate(realCurTime);
        }

        if (hasScale)
        {
            transform.localScale = Vector3.one * Scale.Evaluate(realCurTime);
        }

        if (hasAlpha && widget != null)
        {
            widget.alpha = Alpha.Evaluate(realCurTime);
        }

        // Curve outputs are offsets from the position captured in OnEnable, scaled per axis by
        // power.
        transform.localPosition = startPos + Vector3.Scale(calPos, power);

        if (realCurTime >= 1)
        {
            forceEnd();
        }
    }

    void forceEnd()
    {
        Destroy(gameObject);
    }
}
