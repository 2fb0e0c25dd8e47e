/*
 * Records the medal id that the shop tip view reads when shown.
 */
using UnityEngine;
using protocol;

public class MedalShopTipProxy : UIProxy<MedalShopTipView> {
	public int id;

	public MedalShopTipProxy() {
	}

	public void show(int id) {
		this.id = id;
		show();
	}
}
