/*
 * Treats its children as a pool of item views. init adds an item-render component to each child
 * and hides it. addData binds data to the first inactive child, or clones the first child when
 * none is free. The remaining methods find, rebind or clear views by data reference.
 */
using UnityEngine;
 

//实例化动态的data
public class DataDynamic : MonoBehaviour {
    

    public void init(System.Type itemType)
    {
        if (itemType == null)
        {
            itemType = typeof(BaseItemRender);
        }

        GameObject newChild;
        for (var i = 0; i < this.transform.childCount; i++)
        {
            newChild = this.transform.GetChild(i).gameObject;
            // The type is passed to AddComponent unchanged, so it has to derive from
            // BaseItemRender for the GetComponent<BaseItemRender> lookups elsewhere to find it.
            newChild.AddComponent(itemType);
            newChild.SetActive(false);
        }

    }
    

    public BaseItemRender addData(object data)
    {
        GameObject newChild = null;
        for (var i = 0; i < this.transform.childCount; i++)
        {
            GameObject go = this.transform.GetChild(i).gameObject;
            // An inactive child marks a free slot. addData does not activate the view itself.
            if (go.activeSelf == false)
            {
                newChild = go;
                break;
            }
        }

        //没有闲置的，就创建一个新的
        if (newChild == null)
        {
            // Cloning child 0 copies its render component too, so the GetComponent call below
            // finds one on the clone.
            newChild = NGUITools.AddChild(this.gameObject, this.transform.GetChild(0).gameObject);
        }

        var item = newChild.GetComponent<BaseItemRender>();
        item.updateData(data);

        return item;
    }

    public void clearData(object data)
    {
        for (var i = 0; i < this.transform.childCount; i++)
        {
            var item = this.transform.GetChild(i).GetComponent<BaseItemRender>();
            // Matching is by reference, so equal but distinct objects do not match. Every matching
            // view is cleared, not just the first.
            if (item.data == data)
            {
                item.updateData(null);
            }
        }
    }

    public bool hadData(object data)
    {
        for (var i = 0; i < this.transform.childCount; i++)
        {
            var item = this.transform.GetChild(i).GetComponent<BaseItemRender>();
            if (item.data == data)
            {
                return true;
            }
        }
        return false;
    }

    public void clearAll()
    {
        for (var i = 0; i < this.transform.childCount; i++)
        {
            var item = this.transform.GetChild(i).GetComponent<BaseItemRender>();            
            item.updateData(null);            
        }
    }

    public void refreshData()
    {
        for (var i = 0; i < this.transform.childCount; i++)
        {
            var item = this.transform.GetChild(i).GetComponent<BaseItemRender>();
            // Hidden views are skipped and keep their last output until they are bound again.
            if (item.gameObject.activeInHierarchy)
            {
                item.updateData(item.data);
            }            
        }
    }
}
