/*
 * Drives a carousel of selectable items. The prev and next buttons, the first selection and the
 * end of centering all select an item by sending it OnClick. The items' own click handlers are
 * relied on to update the UISelector.
 */
using UnityEngine;

/// <summary>
/// Select group. td玩法选择关卡
/// </summary>
public class SelectGroup : MonoBehaviour {
    public GameObject btnPev;//上一个按钮
    public GameObject btnNext;//下一个按钮
    

    public int defaltSelIndex;//起始选中索引

    UISelector sel;
   
    /// <summary>
    /// Start this instance.
    /// 起始监听button的事件，为上一个下一个添加回调，为slectitem添加回调(会选中当前slectItem),手动发送回调
    /// 默认选中第一个
    /// </summary>
    public UICenterOnChild centerOnChild;

	void Start () {
        sel = GetComponent<UISelector>();
        centerOnChild = GetComponentInChildren<UICenterOnChild>();
        UIEventListener.Get(btnPev).onClick = onClk;
        UIEventListener.Get(btnNext).onClick = onClk;
        sel.allItems[defaltSelIndex].SendMessage("OnClick");
        centerOnChild.onFinished = HandleOnFinished;

    }

	
	void HandleOnFinished () {

        centerOnChild.centeredObject.SendMessage("OnClick");
	}

    void onClk(GameObject go)
    {
      
        int dir = go == btnNext ? 1 : -1;
        // Example: SelectedIndex 0 with prev gives -1, which the bounds check ignores, so the ends
        // never wrap.
        int toindex = sel.SelectedIndex + dir;

      
        if (toindex < 0 || toindex >= sel.allItems.Count)
        {
            return;
        }

        

        sel.allItems[toindex].SendMessage("OnClick");

    }

   
}
