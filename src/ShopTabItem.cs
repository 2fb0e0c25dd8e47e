/*
 * Shop tab button: a click forwards its tab to ShopView.selectTab while the view exists and is
 * active, and null data hides the button.
 */
using UnityEngine;

public class ShopTabItem : BaseTabItem
{
	private ShopTabItemVo shopTabItemVo;

	protected override void onClickItem(GameObject go)
	{
		if ((bool)Proxy.shopProxy.view && Proxy.shopProxy.view.gameObject.activeInHierarchy)
		{
			Proxy.shopProxy.view.selectTab(shopTabItemVo.currentTabEnum);
		}
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		shopTabItemVo = (data as ShopTabItemVo);
		if (shopTabItemVo == null)
		{
			base.gameObject.SetActive(value: false);
		}
		else
		{
			base.gameObject.SetActive(value: true);
		}
	}
}
