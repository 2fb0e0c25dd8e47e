/*
 * Edits the army's icon text. Enter stores the input in Proxy.armyNewProxy.iconName, sends
 * ArmySetIconTextRqst and hides the view. Close just hides it. The input is not prefilled when the
 * view opens.
 */
using protocol;
using UnityEngine;

public class ArmyNameJunLingTipView : UIBaseView
{
	public GameObject btnEnter;
	public GameObject btnClose;

	private bool isInit = false;
	public UIInput inputID;

	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "btnEnter" }, "btn");
		Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "armyNameInput");
		UIEventListener.Get(btnEnter).onClick = onClickEnter;
		UIEventListener.Get(btnClose).onClick = onClickClose;
	}
	
	private void onClickEnter(GameObject go)
	{
		// Only a null value stops the request, so an empty string is still sent.
		if (inputID.value == null) {
			return;
		}
		Proxy.armyNewProxy.iconName = inputID.value;
		new ArmySetIconTextRqst(inputID.value).send();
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
}
