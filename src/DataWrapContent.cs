/*
 * Connects an NGUI UIWrapContent to the DataGroup on the same object. init runs once from Awake,
 * adds a UIWrapContent if none exists, and routes its item-initialization callback to onInitItem.
 * onInitItem maps the wrap's realIndex onto the data list and has DataGroup fill that recycled
 * child.
 */
using UnityEngine;

public class DataWrapContent : MonoBehaviour
{
    private UIWrapContent uiWrapContent;
    private DataGroup dataGroup;
    private UIGrid uiGrid;

    private bool isInit = false;

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;
        uiGrid = GetComponent<UIGrid>();
        dataGroup = GetComponent<DataGroup>();


        uiWrapContent = GetComponent<UIWrapContent>();
        if (uiWrapContent == null)
        {
            uiWrapContent = this.gameObject.AddComponent<UIWrapContent>();
        }


        uiWrapContent.onInitializeItem = onInitItem;
    }

	void Awake ()
	{
	    init();
	}

    void onInitItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (dataGroup == null || dataGroup.array == null)
        {
            return;
        }

        int lenth = dataGroup.array.Count;
        if (lenth <= 0)
        {
            return;
        }
        // realIndex can be negative or past the end, and is wrapped into 0..length-1. With 5
        // items, realIndex 7 gives 2, -2 gives 3, and -5 gives 0 through the second modulo.
        var dataIndex = Mathf.Abs(realIndex) % lenth;
        dataIndex = realIndex < 0 ? (lenth - dataIndex) % lenth : dataIndex;
        dataGroup.flushItem(go, dataIndex);
    }

    public void  setRange(int min, int max)
    {

        uiWrapContent.minIndex = min;
        uiWrapContent.maxIndex = max;
    }

    //只刷新数据
    public void onlyFlushData()
    {
        
         
        uiWrapContent.onlyFlushData();

    }


}
