/*
 * On each enable, copies the sortingOrder of the nearest parent UIPanel onto every Renderer below
 * this object, inactive ones included, so effect renderers sort with that panel.
 */
using UnityEngine;

public class EffectShow  : MonoBehaviour
{
    private UIPanel panel;

    void Start()
    {
        
    }

	void OnEnable ()
    {
        Renderer[] renders = transform.GetComponentsInChildren<Renderer>(true);
        panel = transform.GetComponentInParent<UIPanel>();
        if (panel != null)
        {
            for (int i = 0; i < renders.Length; i++)
            {
                renders[i].sortingOrder = panel.sortingOrder;
            }
        }
        
	}
}
