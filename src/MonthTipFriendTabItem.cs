/*
 * Friend-panel tab. The Vo marks itself selected if its tab matches shopTipProxy.selectedFriendTab
 * when it is built, and a click forwards the tab to the panel's selectTab.
 */
using UnityEngine;

public class MonthTipFriendTabItemVo : BaseTabItemVo
{
	public ShopTipFriendTabEnum shopTipFriendTabEnum;
	
	public MonthTipFriendTabItemVo (string labName, ShopTipFriendTabEnum shopTipFriendTabEnum)
	: base (labName, shopTipFriendTabEnum == Proxy.shopTipProxy.selectedFriendTab)
	{
		this.shopTipFriendTabEnum = shopTipFriendTabEnum;
	}
}

public class MonthTipFriendTabItem : BaseTabItem
{
	MonthTipFriendTabItemVo shopTipFriendTabItemVo;
	
	protected override void onClickItem (GameObject go)
	{
		View.monthCardTipView.shopTipFriendPanel.selectTab (shopTipFriendTabItemVo.shopTipFriendTabEnum);
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		shopTipFriendTabItemVo = data as MonthTipFriendTabItemVo;
		if (shopTipFriendTabItemVo == null) {
			this.gameObject.SetActive (false);
			return;
		}
		this.gameObject.SetActive (true);
	}
}
