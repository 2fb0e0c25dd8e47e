/*
 * Base list-item view that stores the bound data object and its slot index. Subclasses override
 * updateData to render the data.
 */
using UnityEngine;


public abstract class BaseItemRender : MonoBehaviour
{
    public object data;
    public int index;

    public virtual void updateData(object data)
    {
        this.data = data;
    }
}
