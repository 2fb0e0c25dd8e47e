/*
 * Binds a list of data to child item views by position and lays them out. init collects or adds a
 * render component on each child and caches the layout components on the same object. flushData
 * clones the template child when the list is longer than the children, then pushes array[i], or
 * null past the end, into each view. It then applies any fixed positions and repositions through a
 * UIGrid, UITable or UIGridFan. With a DataWrapContent present, a fixed set of children is
 * recycled instead, and flushItem, setRange and onlyFlushData serve that path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DataGroup : MonoBehaviour
{
    public IList array;

    public BaseItemRender[] views;

    public List<Vector2> itemPositions = new List<Vector2>();
	//无限列表用的childTransform,只有此transform延伸

	public int indexChild = 0;

    
    #region  依附于uigrid
    private UIGrid grid;
    private UITable table;
    private UIGridFan gridFan;

    private DataWrapContent dataWrapContent;
    #endregion

    public DataGroup init( IList array = null, System.Type itemType = null)
    {
        this.array = array;
        if (itemType == null)
        {
            itemType = typeof(BaseItemRender);
        }
        views = new BaseItemRender[this.transform.childCount];
        for (var i = 0; i < this.transform.childCount; i++)
        {
            var go = this.transform.GetChild(i).gameObject;
            // An existing component of itemType is reused, so running init again does not stack
            // components. The cast assumes itemType derives from BaseItemRender.
            views[i] = go.GetComponent(itemType) != null ? go.GetComponent(itemType) as BaseItemRender : go.AddComponent(itemType) as BaseItemRender;
            // index is the child's sibling position at init time.
            views[i].index = i;
        }

        grid = GetComponent<UIGrid>();
        table = GetComponent<UITable>();
        gridFan = GetComponent<UIGridFan>();
        dataWrapContent = GetComponent<DataWrapContent>();
        return this;
    }

    public void flushData(IList array)
    {
        this.array = array;
        flushData();
    }

    //刷新数据
    public void flushData()
    {
        if (views == null)
        {
            Debug.LogError("dataGroup not init");
            return;
        }

        // Growing runs first so the fill loop below also covers the new clones.
        addDynamic();

        //已存在的item进行数据填充
        for (var i = 0; i < views.Length; i++)
        {
            if (views[i] == null)
            {
                continue;
            }
            // Views past the list end receive null instead of keeping old data. For example, 5
            // views and 3 items leave views 3 and 4 with null.
            var data = array != null && i < array.Count ? array[i] : null;
            views[i].updateData(data);
        }

        //设置坐标  
        if (this.itemPositions != null && itemPositions.Count > 0)
        {
            // Positions apply to the leading views that both lists cover. A grid, table or fan
            // Reposition call afterwards can move them again.
            for (var i = 0; i < itemPositions.Count; i++)
            {
                if (i >= views.Length)
                {
                    break;
                }
                if (views[i] == null)
                {
                    continue;
                }

                views[i].transform.localPosition = itemPositions[i];
            }
        }

        //排序
        if (grid != null)
        {
            grid.Reposition();
        }
        if (table != null)
        {
            table.Reposition();
        }
        if (gridFan != null)
        {
            gridFan.Reposition();
        }

    }

    //创建item
    private void addDynamic()
    {
        if (array == null)
        {
            return;
        }

        // With wrap content the child count stays fixed and children are recycled, so no clones
        // are made.
        if (dataWrapContent != null)
        {
            return;
        }

        //已经创建，无需重复创建
        int childCount = this.transform.childCount;
        // The child count, not views.Length, decides whether to grow. For example, 4 children and
        // 7 items clone 3 more, at indices 4 to 6.
        if (childCount >= array.Count)
        {
            return;
        }

        // indexChild picks the template. Clones copy its render component, which GetComponent then
        // returns.
        var child = this.transform.GetChild(indexChild);
        if (child == null)
        {
            return;
        }

        // The new array is sized to the list, and the old views are copied into its front.
        var newViews = new BaseItemRender[array.Count];
        this.views.CopyTo(newViews, 0);

        var count = array.Count - childCount;
        for (var i = 0; i < count; i++)
        {
            int idx = childCount + i;
            newViews[idx] = NGUITools.AddChild(this.gameObject, child.gameObject).GetComponent<BaseItemRender>();
            newViews[idx].index = idx;
        }

        this.views = newViews;
    }
 

    public void flushItem(GameObject go, int dataIndex)
    {
        // DataWrapContent calls this with an index already wrapped into range. An index past the
        // list end gives null.
        var data = array != null && dataIndex < array.Count ? array[dataIndex] : null;
        var item = go.GetComponent<BaseItemRender>();
        if (item != null)
        {
            item.updateData(data);
        }
    }

    public void setRange(int min, int max)
    {
        if (dataWrapContent == null)
        {
            return;
        }

        dataWrapContent.setRange(min, max);
    }

    //只刷新数据
    public void onlyFlushData()
    {

        if (dataWrapContent == null)
        {
            return;
        }

        dataWrapContent.onlyFlushData();
    }

}
