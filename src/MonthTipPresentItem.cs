/*
 * Theme tab in the present panel. The Vo marks itself selected if its theme matches
 * monthCardTipProxy.selectedPresent when it is built, and a click forwards the theme to the
 * panel's selectTab.
 */
using protocol;
using UnityEngine;

public class MonthTipPresentItemVo : BaseTabItemVo
{
	public ShopTipPresentEnum shopTipPresentEnum;
	
	public MonthTipPresentItemVo (string labName, ShopTipPresentEnum shopTipPresentEnum)
	: base (labName, shopTipPresentEnum == Proxy.monthCardTipProxy.selectedPresent)
	{
		this.shopTipPresentEnum = shopTipPresentEnum;
	}
}

public class MonthTipPresentItem : BaseTabItem
{
	MonthTipPresentItemVo shopTipPresentItemVo;

	protected override void onClickItem (GameObject go)
	{
		View.monthCardTipView.shopTipPresentPanel.selectTab (shopTipPresentItemVo.shopTipPresentEnum);
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		shopTipPresentItemVo = data as MonthTipPresentItemVo;
		if (shopTipPresentItemVo == null) {
			this.gameObject.SetActive (false);
			return;
		}
		this.gameObject.SetActive (true);
	}
}
