/*
 * Tab buttons for the lucky activity window. Each vo carries a tab id and a red-point flag; the
 * item shows the flag and forwards clicks to the view's selectTab.
 */
using UnityEngine;

using protocol;

public class LuckyActivityTabItemVo : BaseTabItemVo
{
    public int currentTabEnum;
    public bool bRedPoint;
    /// <summary>
    /// Selected state comes from comparing the tab id with the proxy's selectedTitleId at the
    /// moment the vo is built.
    /// </summary>
    public LuckyActivityTabItemVo(string labName, int shopTabEnum, bool bRedPoint)
        : base(labName, (shopTabEnum == Proxy.luckyActivityProxy.selectedTitleId), 0)
    {
        currentTabEnum = shopTabEnum;
        this.bRedPoint = bRedPoint;
    }
}

public class LuckyActivityTabItem : BaseTabItem
{
    private LuckyActivityTabItemVo shopTabItemVo;
    protected override void onClickItem(GameObject go)
    {
        Proxy.luckyActivityProxy.view.selectTab(shopTabItemVo.currentTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        shopTabItemVo = data as LuckyActivityTabItemVo;

        // Data of any other type hides the item.
        if (shopTabItemVo == null)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            GameObject rt = Utils.FindChild(transform, "redTip").gameObject;
            rt.SetActive(shopTabItemVo.bRedPoint);
            this.gameObject.SetActive(true);
        }
    }
}
