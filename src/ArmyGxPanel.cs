/*
 * Shows the player's own army: name, member count out of 50, commander name, icon text, colour and
 * sprite, and the notice. Only myCommander values 1 and 2 see the four edit buttons. Each click
 * handler checks that value again before opening its tip through a Proxy. This matters because the
 * title, content and icon areas also call the same handlers. show runs init, activates the panel
 * and redraws from Model.armyVo.myCommonArmy.
 */
using UnityEngine;

public class ArmyGxPanel : MonoBehaviour
{
	public GameObject armyGxBtn;
	public GameObject armyContentBtn;
	public GameObject joinSetBtn;
	public GameObject armyGxTextBtn;
	public GameObject armyContent;
	public GameObject armyGxTitle;
	public GameObject armyGxIcon;

	public UILabel armyGxIconLabel;
	public UILabel armyGxTitleLabel;
	public UILabel armyContentLabel;
	public UILabel armyMenberNumLabel;
	public UILabel armyNameLabel;

	public UISprite levelIcon;

	private bool isInit = false;

	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "armyGxBtn", "armyContentBtn", "joinSetBtn", "armyNameLabel", "armyGxTextBtn", "armyContent", "armyGxTitle", "armyGxIcon" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "armyMenberNumLabel" }, "armyGxTitle");
		Utils.setUiItemWithSameName(this, new string[] { "armyGxIconLabel", "levelIcon" }, "armyGxIcon");
		Utils.setUiItemWithSameName(this, new string[] { "armyGxTitleLabel" }, "armyGxTitle");
		Utils.setUiItemWithSameName(this, new string[] { "armyContentLabel" }, "armyContent");

		UIEventListener.Get(armyGxBtn).onClick = onClickGx;
		UIEventListener.Get(armyContentBtn).onClick = onClickContent;
		UIEventListener.Get(joinSetBtn).onClick = onClickJoinSet;
		UIEventListener.Get(armyGxTextBtn).onClick = onClickIconSet;
		// The title, content and icon areas are clickable too and reuse the button handlers, so
		// hiding the buttons alone does not block editing; the permission checks in the handlers
		// do.
		UIEventListener.Get(armyGxTitle).onClick =onClickGx;
		UIEventListener.Get(armyContent).onClick = onClickContent;
		UIEventListener.Get(armyGxIcon).onClick = onClickIconSet;
	}

	private void onClickIconSet(GameObject go)
	{
		// Only commander values 1 and 2 pass; an army with icon 0 also cannot edit its icon text,
		// matching redraw, which shows "无" and hides that button.
		if (Model.armyVo.myCommander != 1 && Model.armyVo.myCommander != 2) {
			return;
		}
		if (Model.armyVo.myCommonArmy.icon == 0) {
			return;
		}
		Proxy.armyNameJunLingTipProxy.show();
	}

	private void onClickJoinSet(GameObject go)
	{
		if (Model.armyVo.myCommander != 1 && Model.armyVo.myCommander != 2) {
			return;
		}
		Proxy.armyJoinSetTipProxy.show();
	}

	private void onClickContent(GameObject go)
	{
		if (Model.armyVo.myCommander != 1 && Model.armyVo.myCommander != 2) {
			return;
		}
		// The current notice is handed over through the proxy's inputText before show, so the tip
		// view can prefill it; a null notice becomes an empty string.
		Proxy.armyGxTipProxy.inputText = Model.armyVo.myCommonArmy.notice ?? string.Empty;
		Proxy.armyGxTipProxy.show();
	}

	private void onClickGx(GameObject go)
	{
		if (Model.armyVo.myCommander != 1 && Model.armyVo.myCommander != 2) {
			return;
		}
		Proxy.armyNameTipProxy.show();
	}

	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		init();
		gameObject.SetActive(true);
		redraw();
	}

	private void redraw()
	{
		if (Model.armyVo.myCommander == 1 || Model.armyVo.myCommander == 2) {
			armyGxBtn.SetActive(true);
			armyContentBtn.SetActive(true);
			joinSetBtn.SetActive(true);
			armyGxTextBtn.SetActive(true);
		} else {
			armyGxBtn.SetActive(false);
			armyContentBtn.SetActive(false);
			joinSetBtn.SetActive(false);
			armyGxTextBtn.SetActive(false);
		}
		armyGxTitleLabel.text = Model.armyVo.myCommonArmy.name;
		// The member cap of 50 is fixed text here and is not read from data.
		armyMenberNumLabel.text = Model.armyVo.myCommonArmy.num + "/50";
		armyNameLabel.text = Model.armyVo.myCommonArmy.commanderName;
		if (string.IsNullOrEmpty(Model.armyVo.myCommonArmy.iconText)) {
			// Without custom iconText the first character of the army name is shown; an empty name
			// would throw here.
			armyGxIconLabel.text = Model.armyVo.myCommonArmy.name[0].ToString();
		} else {
			armyGxIconLabel.text = Model.armyVo.myCommonArmy.iconText;
		}
		// Must come after the text choice above: icon 0 overrides it with "无" and hides the text
		// button, even for commanders.
		if (Model.armyVo.myCommonArmy.icon == 0) {
			armyGxIconLabel.text = "无";
			armyGxTextBtn.SetActive(false);
		}
		// Icon 1 gets one colour and every other icon value gets the other.
		if (Model.armyVo.myCommonArmy.icon == 1) {
			armyGxIconLabel.color = Utils.hexToColor("c04d00");
		} else {
			armyGxIconLabel.color = Utils.hexToColor("ffde8d");
		}
		if (string.IsNullOrEmpty(Model.armyVo.myCommonArmy.notice)) {
			armyContentLabel.text = "这个司令很懒，懒到公告都没写！";
		} else {
			armyContentLabel.text = Model.armyVo.myCommonArmy.notice;
		}
		// The sprite name is built from the icon number, e.g. icon 2 gives "army_icon2".
		levelIcon.spriteName = string.Format("army_icon{0}", Model.armyVo.myCommonArmy.icon); 
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}
}
