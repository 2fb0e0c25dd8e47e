/*
 * Each time the object is enabled, restarts every UISpriteAnimation on this same GameObject from
 * its beginning. The component lookup is cached after the first enable.
 */
using UnityEngine;

public class AutoAnimation : MonoBehaviour
{
    /// <summary> 只获得本物体的组件～ </summary>
    private UISpriteAnimation[] tws;
	void OnEnable ()
	{
        if(tws == null)
        {
            tws = GetComponents<UISpriteAnimation>();
        }

	    foreach(var tw in tws)
        {
            tw.ResetToBeginning();
        }
	}
}
