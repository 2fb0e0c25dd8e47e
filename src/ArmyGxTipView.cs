/*
 * Edits the army notice. show prefills the input from Proxy.armyGxTipProxy.inputText, falling back
 * to empty. Confirm stores the text in Proxy.armyNewProxy.noticeName, sends ArmyNoticeSetRqst and
 * hides the view.
 */
using protocol;
using UnityEngine;

public class ArmyGxTipView : UIBaseView
{
	public GameObject btnGoldCreate;
	public GameObject btnClose;

	public UIInput inputID;

	private bool isInit = false;
	
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "btnGoldCreate" }, "btn");
		Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "armyNameInput");
		Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, string.Empty);
		UIEventListener.Get(btnGoldCreate).onClick = onClickGold;
		UIEventListener.Get(btnClose).onClick = onClickClose;
	}

	private void onClickGold(GameObject go)
	{
		// Only a null value stops the request, so an empty string is still sent as the new notice.
		if (inputID.value == null) {
			return;
		}
		Proxy.armyNewProxy.noticeName = inputID.value;
		new ArmyNoticeSetRqst(inputID.value).send();
		hide();
	}


	private void onClickClose(GameObject go)
	{
		hide();
	}

	private void Awake()
	{
		init();
	}
	
	public override void show()
	{
		// base.show runs first, and the input is filled only after it.
		base.show();
		if (string.IsNullOrEmpty(Proxy.armyGxTipProxy.inputText)) {
			inputID.value = string.Empty;
		} else {
			inputID.value = Proxy.armyGxTipProxy.inputText;
		}
	}
}
