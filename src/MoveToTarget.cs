/*
 * Animates the object from where it stood when enabled toward a target's world position over time
 * seconds, shaped by curve, while its scale grows to one. Play enables the component, which makes
 * OnEnable record the start state. When done, it disables itself, snaps back to the start position
 * and invokes onFinsih. Start adds initFinish to onFinsih, which shrinks the scale to zero.
 */
using UnityEngine;

public class MoveToTarget : MonoBehaviour
{

    public AnimationCurve curve;

    public float time;

    float currentTime;

    Vector3 startPostion;

    Vector3 startScale;

    public GameObject target;

    public delegate void OnFinish();

    public OnFinish onFinsih;
    void Start()
    {
        onFinsih += initFinish;
    }

    public void Play()
    {
        enabled = true;
    }

    void Update()
    {

        if (currentTime >= time)
        {
            enabled = false;
            transform.position = startPostion;
            onFinsih();
            currentTime = 0;
        }
        else
        {
            currentTime += Time.deltaTime;
            // currentTime can pass time on the last step; Vector3.Lerp clamps its factor to 1, so
            // the move does not overshoot.
            transform.position = Vector3.Lerp(startPostion, target.transform.position, curve.Evaluate(currentTime/time));
            transform.localScale= Vector3.Lerp(startScale, Vector3.one, curve.Evaluate(currentTime/time));
        }
        

    }

    void OnEnable()
    {
        startPostion = transform.position;
        startScale = transform.localScale;
    }


    void initFinish()
    {
        Debug.Log("Finish");
        transform.localScale = Vector3.zero;
    }
}
