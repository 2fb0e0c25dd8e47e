/*
 * Tab enum, tab vo and tab item for the friend picker; a click passes the tab's enum to
 * ShopTipFriendPanel.selectTab.
 */
using UnityEngine;
public enum ShopTipFriendTabEnum
{
    friend,
    army
}
// 好友标签 vo
public class ShopTipFriendTabItemVo : BaseTabItemVo
{
    public ShopTipFriendTabEnum shopTipFriendTabEnum;
    /// <summary>
    /// The selected state is fixed here by comparing against Proxy.shopTipProxy.selectedFriendTab,
    /// so the proxy must be updated before this vo is built.
    /// </summary>
    public ShopTipFriendTabItemVo(string labName, ShopTipFriendTabEnum shopTipFriendTabEnum)
        : base(labName, shopTipFriendTabEnum == Proxy.shopTipProxy.selectedFriendTab, 0)
    {
        this.shopTipFriendTabEnum = shopTipFriendTabEnum;
    }
}
// 好友标签 item
public class ShopTipFriendTabItem : BaseTabItem
{
    ShopTipFriendTabItemVo shopTipFriendTabItemVo;
    protected override void onClickItem(GameObject go)
    {
        View.shopTipView.shopTipFriendPanel.selectTab(this.shopTipFriendTabItemVo.shopTipFriendTabEnum);
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        this.shopTipFriendTabItemVo = data as ShopTipFriendTabItemVo;
        // Data of any other type hides the tab.
        if (this.shopTipFriendTabItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
    }
}
