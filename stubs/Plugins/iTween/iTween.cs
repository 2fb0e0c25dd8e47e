// Stands in for the iTween plugin: EaseType, Hash, MoveTo and PunchScale as the code calls them. A tween is an
// iTween component on the object that changes its transform each frame over the time given (on unscaled time
// when "ignoretimescale" is set) and removes itself at the end.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInOutCirc
    }

    private bool punch;
    private Vector3 from;
    private Vector3 to;
    private Vector3 amount;
    private float time;
    private float elapsed;
    private bool ignoreTimeScale;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hashTable = new Hashtable(args.Length / 2);
        for (int i = 0; i < args.Length - 1; i += 2)
        {
            hashTable.Add(args[i], args[i + 1]);
        }
        return hashTable;
    }

    /// <summary>
    /// Moves the object's world position to args["position"] over args["time"] seconds, eased by
    /// args["easetype"] (easeInOutCirc, the one ease the code names).
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.to = (Vector3)args["position"];
        tween.time = Convert.ToSingle(args["time"]);
        tween.ignoreTimeScale = args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"];
    }

    /// <summary>Shakes the object's scale by amount, dying away over time seconds, and puts it back.</summary>
    public static void PunchScale(GameObject target, Vector3 amount, float time)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.punch = true;
        tween.amount = amount;
        tween.time = time;
    }

    private void Start()
    {
        from = punch ? transform.localScale : transform.position;
    }

    private void Update()
    {
        elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        float percentage = time > 0f ? Mathf.Min(elapsed / time, 1f) : 1f;
        if (punch)
        {
            transform.localScale = percentage < 1f ? from + amount * Punch(percentage) : from;
        }
        else
        {
            transform.position = from + (to - from) * EaseInOutCirc(percentage);
        }
        if (percentage >= 1f)
        {
            Destroy(this);
        }
    }

    private static float EaseInOutCirc(float value)
    {
        value /= 0.5f;
        if (value < 1f)
        {
            return -0.5f * (Mathf.Sqrt(1f - value * value) - 1f);
        }
        value -= 2f;
        return 0.5f * (Mathf.Sqrt(1f - value * value) + 1f);
    }

    // iTween's punch curve: a sine of period 0.3 dying away as 2^(-10 t); 0 at both ends.
    private static float Punch(float value)
    {
        if (value == 0f)
        {
            return 0f;
        }
        const float period = 0.3f;
        return Mathf.Pow(2f, -10f * value) * Mathf.Sin(value * (2f * Mathf.PI) / period);
    }
}
