using System;
using UnityEngine;
using protocol;

/// <summary>
/// One reward cell: the icon and count of an item under UI, with Img_space as the anchor that tips
/// open beside. setItem shows the item and calls back with it when the cell is clicked.
/// </summary>
public class BaseItemCell : MonoBehaviour
{
    public Transform UI;
    public Transform Img_space;
    public UISprite Img_icon;
    public UILabel Txt_num;

    private CommonItem commonItem;
    private Action<GameObject, CommonItem> onClickCell;
    private bool isInit;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "UI" });
        Utils.setUiItemWithSameName(this, new string[] { "Img_space", "Img_icon", "Txt_num" }, "UI");
        UIEventListener.Get(UI.gameObject).onClick = onClick;
    }

    void Awake()
    {
        init();
    }

    public void setItem(CommonItem commonItem, Action<GameObject, CommonItem> onClickCell)
    {
        init();
        this.commonItem = commonItem;
        this.onClickCell = onClickCell;
        Img_icon.spriteName = Proxy.userProxy.getItemIcon(commonItem);
        Txt_num.text = commonItem.ItemNum.ToString();
    }

    private void onClick(GameObject go)
    {
        if (onClickCell != null && commonItem != null)
        {
            onClickCell(go, commonItem);
        }
    }
}
