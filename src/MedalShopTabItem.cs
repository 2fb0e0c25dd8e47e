/*
 * Shop tab button that hides itself unless given a MedalShopTabItemVo, and on click selects its
 * index in the shop view.
 */
using UnityEngine;

public class MedalShopTabItem : BaseTabItem {
	protected override void onClickItem(GameObject go) {
		View.medalShopView.selectTab(medalShopTabItemVo.index);
	}
	private MedalShopTabItemVo medalShopTabItemVo;

	public override void updateData(object data) {
		base.updateData(data);

		medalShopTabItemVo = data as MedalShopTabItemVo;
		if (medalShopTabItemVo == null) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
	}
}
