/*
 * Each time the object is enabled, rewinds and re-enables every UITweener on this same GameObject.
 * The component lookup is cached after the first enable.
 */
using UnityEngine;

public class AutoTween : MonoBehaviour
{
    /// <summary> 只获得本物体的组件～ </summary>
    private UITweener[] tws;

    void OnEnable()
    {
        if (tws == null)
        {
            tws = GetComponents<UITweener>();
        }

        foreach (var tw in tws)
        {
            tw.ResetToBeginning();
            tw.enabled = true;
        }
    }
}
