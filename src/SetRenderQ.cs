/*
 * At Start, sets the render queue and sorting order of every renderer under this object, inactive
 * ones included.
 */
using UnityEngine;

public class SetRenderQ : MonoBehaviour
{
    public int queue = 3500;

    public int sOrder = 50;

    // Use this for initialization
    void Start()
    {
        SetRenderQue();
    }

    public void SetRenderQue()
    {
        Renderer[] r = gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < r.Length; i++)
        {
            if (r[i] == null || r[i].sharedMaterial == null) continue;
            // Changing sharedMaterial affects every object that uses that material, not only these
            // renderers.
            r[i].sharedMaterial.renderQueue = queue;
            r[i].sortingOrder = sOrder;
        }
    }
}
