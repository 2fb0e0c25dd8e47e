/*
 * Enums for tip and shop modes, and a proxy that stores the shop mode before showing its view.
 */
using UnityEngine;
using protocol;

public enum MedalTipEnum {
	buy,
	sell,
}

public enum MedalShopEnum {
	shop,
	medal
}

public class MedalShopProxy : UIProxy<MedalShopView> {
	public MedalShopEnum selectedType;
	public MedalShopProxy() {
	}

	public void show(MedalShopEnum selectedType) {
		this.selectedType = selectedType;
		show();
	}
}
