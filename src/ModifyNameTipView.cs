/*
 * Rename popup whose input starts as the user's current name, kept in ptid.
 */
using UnityEngine;

public class ModifyNameTipView : UIBaseView {
	public GameObject btnSure;
	public UIInput inputID;

	private string ptid;

	private void Awake() {
		Utils.setUiItemWithSameName(this, new string[]{"inputID"}, "inputID");
		Utils.setUiItemWithSameName(this, new string[]{"btnSure"}, "");		
		UIEventListener.Get(btnSure).onClick = onClickSure;
	}
	/// <summary>
	/// A changed name is sent and stored locally at once, and the popup stays open until the proxy
	/// sees the name-set event. An unchanged name closes the popup here and clears isNewUser.
	/// </summary>
	private void onClickSure(GameObject go) {
		if (inputID.value != ptid) {
			new NameSetRqst(inputID.value).send();
			Model.userVo.commonUser.name = inputID.value;
		} else {
			hide();
			View.main.showProjectTip();
			Model.userVo.isNewUser = false;
		}
	}
	public override void show() {
		base.show();
		redraw();
	}

	public void redraw() {
		redrawPtid();
	}

	private void redrawPtid() {
		ptid = Model.userVo.commonUser.name;
		inputID.value = ptid;
	}
}
