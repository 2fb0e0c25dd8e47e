/*
 * Tab data flagged as selected when its index equals the shop's current tab.
 */
using UnityEngine;

public class MedalShopTabItemVo : BaseTabItemVo {
	public int index;
	public MedalShopTabItemVo(string labName, int index) : base(labName, index == Proxy.medalProxy.selectedShopTab, 0) {
		this.index = index;
	}
}
