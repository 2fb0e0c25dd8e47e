/*
 * Recycles a fixed number of vertically stacked item objects to show a longer index range in a
 * scroll view. Start clones the template item into childs, spaced childSpace apart going down, and
 * subscribes to drag start and stop. While dragging, or while the SpringPanel is enabled, OnRoll
 * moves any item that has scrolled too far past one end to the other end. It then rotates the
 * childs array to match and calls onFLush with that item and its new data index.
 */
using UnityEngine;
/// <summary>
/// 动态添加子项
/// </summary>
public class EndlessList : MonoBehaviour
{
    /// <summary>
    /// Item更新
    /// </summary>
    public OnFlush onFLush;
    /// <summary>
    /// scrollView
    /// </summary>
    public UIScrollView srollView;
    /// <summary>
    /// 要被复制的子项Item
    /// </summary>
    public GameObject item;
    /// <summary>
    /// 子项个数
    /// </summary>
    public int childCount;
    /// <summary>
    /// 子项坐标距离
    /// </summary>
    public int childSpace;

    [HideInInspector]
    public GameObject[] childs;

    private UIPanel panel;
    [HideInInspector]
    /// <summary>
    /// 上方子项数据序号
    /// </summary>
    public int topIndex;
    /// <summary>
    /// 下方子项数据序号
    /// </summary>
    [HideInInspector]
    public int bottomIndex;

    /// <summary>
    /// 最大数据个数
    /// </summary>
    public int maxIndex;

    public bool isLimit;

    /// <summary>
    /// childs的真实区域大小
    /// </summary>
    private int totalLength;

    
    private bool isCheck = false;


    /// <summary>
    /// 第一个子项更新
    /// </summary>
    void Start()
    {

        // initFlush is an empty handler, so onFLush is not null when OnRoll invokes it.
        onFLush += initFlush;

        topIndex = 0;
        // topIndex and bottomIndex are the data indices shown by childs[0] and
        // childs[childCount-1]. pushForward and pushBack keep them in step with the array order.
        bottomIndex = childCount - 1;
        panel = this.GetComponent<UIPanel>();

        srollView.onDragStarted += StartCheck;
        srollView.onStoppedMoving += EndCheck;

        childs = new GameObject[childCount];
        childs[0] = item;
        for (int i = 1; i < childCount; i++)
        {
            childs[i] = Instantiate(item);
            childs[i].transform.SetParent(item.transform.parent);
            childs[i].transform.localPosition = childs[i - 1].transform.localPosition - new Vector3(0, childSpace, 0);
            childs[i].transform.localRotation = Quaternion.identity;
            childs[i].transform.localScale = Vector3.one;
        }

        totalLength = childCount * childSpace;
        // The recycling distance is at least the panel's clip height. For example, 10 items 100
        // apart give 1000, but a 1200-high panel raises it to 1200.
        totalLength = totalLength > panel.finalClipRegion.w ? totalLength : (int)panel.finalClipRegion.w;
    }


    void Update()
    {
        // Also runs while the SpringPanel is enabled, not only during a drag.
        if (isCheck || srollView.GetComponent<SpringPanel>().enabled)
        {
            OnRoll();
        }
    }

    private void initFlush(GameObject newItem,int index)
    {
        
    }

    /// <summary>
    /// 滚动检查
    /// </summary>
    private void OnRoll()
    {
        // f tells how far the top item sits above the clip center. With totalLength 1000, once the
        // top item is more than 500 above, it moves below the last item, provided bottomIndex is
        // still below maxIndex.
        float f = -childs[0].transform.localPosition.y + panel.clipOffset.y;
        if (f < -totalLength / 2 && bottomIndex < maxIndex)
        {
            childs[0].transform.localPosition = childs[childCount - 1].transform.localPosition - new Vector3(0, childSpace, 0);
            // pushForward runs before onFLush so that childs[childCount - 1] is the item just
            // moved and bottomIndex is already its new index.
            pushForward();
            onFLush(childs[childCount - 1], bottomIndex);
        }
        // Mirror check for the bottom item: once it is more than half of totalLength below the
        // clip center, it moves above the first item, provided topIndex is above 0.
        float f2 = -childs[childCount - 1].transform.localPosition.y + panel.clipOffset.y;
        if (f2 > totalLength / 2 && topIndex > 0)
        {
            childs[childCount - 1].transform.localPosition = childs[0].transform.localPosition + new Vector3(0, childSpace, 0);
            // Here onFLush runs before pushBack, so the moved item is still the last entry and
            // receives topIndex - 1, which pushBack makes the new topIndex.
            onFLush(childs[childCount - 1], topIndex - 1);
            pushBack();
        }
        if (!isLimit) return;
        // Within 5 indices of either end, the scroll view keeps content within the panel. In the
        // middle it is left free.
        if (topIndex < 5 || (maxIndex - bottomIndex) < 5)
        {
            srollView.restrictWithinPanel = true;
        }
        else
        {
            srollView.restrictWithinPanel = false;
        }
    }

    private void StartCheck()
    {
        isCheck = true;
    }
    private void EndCheck()
    {
        isCheck = false;

    }

    private void pushForward()
    {
        topIndex++;
        bottomIndex++;
        GameObject temp = childs[0];
        // Rotates the array left by one: A,B,C,D becomes B,C,D,A.
        for (int i = 0; i < childCount - 1; i++)
        {
            childs[i] = childs[i + 1];
        }
        childs[childCount - 1] = temp;
    }

    private void pushBack()
    {
        topIndex--;
        bottomIndex--;
        GameObject temp = childs[childCount - 1];
        // Rotates the array right by one: A,B,C,D becomes D,A,B,C.
        for (int i = childCount - 1; i > 0; i--)
        {
            childs[i] = childs[i - 1];
        }
        childs[0] = temp;
    }


    public delegate void OnFlush(GameObject newItem,int index);
}
