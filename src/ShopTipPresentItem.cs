/*
 * Gift-message tab enum, tab vo and tab item for the present panel; a click passes the enum to
 * ShopTipPresentPanel.selectTab, which stores it and rebuilds the tabs.
 */
using UnityEngine;
public enum ShopTipPresentEnum
{
    friend,
    love
}
// 赠送标签 vo
public class ShopTipPresentItemVo : BaseTabItemVo
{
    public ShopTipPresentEnum shopTipPresentEnum;
    /// <summary>
    /// The selected flag is read from Proxy.shopTipProxy.selectedPresent at construction, so the
    /// tabs are rebuilt after each change.
    /// </summary>
    public ShopTipPresentItemVo(string labName, ShopTipPresentEnum shopTipPresentEnum)
        : base(labName, shopTipPresentEnum == Proxy.shopTipProxy.selectedPresent, 0)
    {
        this.shopTipPresentEnum = shopTipPresentEnum;
    }
}
// 赠送 item
public class ShopTipPresentItem : BaseTabItem
{
    ShopTipPresentItemVo shopTipPresentItemVo;
    protected override void onClickItem(GameObject go)
    {
        View.shopTipView.shopTipPresentPanel.selectTab(this.shopTipPresentItemVo.shopTipPresentEnum);
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        this.shopTipPresentItemVo = data as ShopTipPresentItemVo;
        // Data of any other type hides the tab.
        if (this.shopTipPresentItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
    }
}
