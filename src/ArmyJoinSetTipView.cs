/*
 * Lets the user pick the army's join requirement as a rank id from 1 to 33, shown by its
 * RankBaseMap name. show starts from the army's current limitRankId. Enter sends ArmyRankIdSetRqst
 * and stores the value in the proxy, so the model changes only when the confirming message
 * arrives.
 */
using protocol;
using UnityEngine;

public class ArmyJoinSetTipView : UIBaseView
{
	public GameObject btnEnter;
	public GameObject btnClose;
	public SwitchComponent switchComponent;
	private int startInt = 1;

	private bool isInit = false;
	
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[] { "switchComponent"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "btnEnter" }, "btn");
		Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, string.Empty);
		UIEventListener.Get(btnEnter).onClick = onClickEnter;
		UIEventListener.Get(btnClose).onClick = onClickClose;
		switchComponent.NextChange = nextChange;
		switchComponent.PreviewChange = previewChange;
	}

	private void nextChange()
	{
		// The upper bound is 33: at 33 a further step changes nothing and skips the redraw.
		if (startInt >= 33) {
			startInt = 33;
			return;
		}
		startInt++;
		redraw();
	}

	private void previewChange()
	{
		// The lower bound is 1, so previous at 1 does nothing.
		if (startInt < 2) {
			startInt = 1;
			return;
		}
		startInt--;
		redraw();
	}

	private void onClickEnter(GameObject go)
	{
		new ArmyRankIdSetRqst(startInt).send();
		Proxy.armyJoinSetTipProxy.getStartInt = startInt;
		hide();
	}

	public override void show()
	{
		gameObject.SetActive(true);
		// The starting value comes from the model and must be a RankBaseMap key, because redrawInt
		// indexes the map with it directly.
		startInt = Model.armyVo.myCommonArmy.limitRankId;
		redraw();
	}

	public void redraw()
	{
		redrawInt();
	}

	private void redrawInt()
	{
		switchComponent.setNumberLabel(BaseData.RankBaseMap[startInt].Name);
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
