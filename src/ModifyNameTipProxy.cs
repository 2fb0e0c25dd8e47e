/*
 * At init it listens for the name-set event; if the rename popup is visible then, it closes and
 * shows the project tip.
 */
using UnityEngine;

using protocol;

public class ModifyNameTipProxy : UIProxy<ModifyNameTipView> {
	public ModifyNameTipProxy() {

	}

	protected override void init() {
		base.init();
		MsgManager.Instance.addEventListener(MSG.NameSet, onGameNameSet, 0);
	}
	public void onGameNameSet(GameEventArgs e) {
		if (view.gameObject.activeInHierarchy) {
			hide();
			View.main.showProjectTip();
		}
	}
}
