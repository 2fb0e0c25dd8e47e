/*
 * Gift confirmation panel that shows the chosen friend, two message themes as tabs, and a preset
 * message for the selected theme, then sends a buy-for-friend request. show resets the theme to
 * friend before drawing; selectTab stores the theme on the proxy and refreshes the tabs and the
 * message. presentFriend must be set on the proxy before show, because both redrawUserItem and
 * onClickPresent read it.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MonthTipPresentPanel : MonoBehaviour
{
	public UIInput inputInfo;

	public BaseUserItem baseUserItem;

	public GameObject btnPresent;
	public GameObject btnClose;
	public DataGroup presentGrid;

	public List<MonthTipPresentItemVo> presentList = new List<MonthTipPresentItemVo> ();

	bool isInit;

	Dictionary<ShopTipPresentEnum, string> tabNames = new Dictionary<ShopTipPresentEnum, string> () {
		{ ShopTipPresentEnum.friend, "友情"},
		{ ShopTipPresentEnum.love, "爱情"}
	};

	/// <summary>
	/// redrawInput indexes this map directly, so every selectable theme needs an entry here or a
	/// KeyNotFoundException is thrown.
	/// </summary>
	Dictionary<ShopTipPresentEnum, string> presentEunm2InputValue = new Dictionary<ShopTipPresentEnum, string> () {
		{ ShopTipPresentEnum.friend, "友情坚不可摧，穿上这件新的皮肤，携手再战新的征途。"},
		{ ShopTipPresentEnum.love, "无论游戏里，还是游戏外，我的脑海一度浮现你的身影，身着华丽的衣裳。"}
	};

	void init ()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[] {"baseUserItem"}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {"presentGrid"}, "present");
		Utils.setUiItemWithSameName (this, new string[] {"inputInfo"}, "inputInfo");
		Utils.setUiItemWithSameName (this, new string[] {"btnPresent", "btnClose"}, string.Empty);

		presentGrid.init (presentList, typeof(MonthTipPresentItem));
		UIEventListener.Get (btnPresent).onClick = onClickPresent;
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}

	void onClickPresent (GameObject go)
	{
		// This uses the same buy-credit check as the view's buy button.
		if (Proxy.monthCardTipProxy.commonMonthCard.buyNum < 1) {
			Proxy.textTipProxy.addText ("请先充值获取购买次数");
			return;
		}
		string msg = inputInfo.value;
		// The request carries the friend's uid; the proxy's buy-for-friend handler processes the
		// reply and closes this panel.
		new MonthCardBuyForFriendRqst (Proxy.monthCardTipProxy.presentFriend.uid).send ();
		// Resets the input to the preset text for the current theme, so any edits are dropped.
		redrawInput ();
	}

	void onClickClose (GameObject go)
	{
		hide ();
	}

	#region UI Even
	void Awake ()
	{
		init ();
	}
	#endregion

	public void show ()
	{
		init ();
		this.gameObject.SetActive (true);
		// Each opening starts on the friend theme, whatever was chosen the last time.
		Proxy.monthCardTipProxy.selectedPresent = ShopTipPresentEnum.friend;
		redraw ();
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public void selectTab (ShopTipPresentEnum shopTipPresentEnum)
	{
		if (Proxy.monthCardTipProxy.selectedPresent == shopTipPresentEnum) {
			return;
		}
		Proxy.monthCardTipProxy.selectedPresent = shopTipPresentEnum;
		// Only the tabs and the message change; the chosen friend stays the same, so the user item
		// is not redrawn.
		redrawPresentGrid ();
		redrawInput ();
	}

	#region Draw
	public void redraw ()
	{
		redrawUserItem ();
		redrawPresentGrid ();
		redrawInput ();
	}

	void redrawUserItem ()
	{
		baseUserItem.updateData (new BaseUserItemVo (Proxy.monthCardTipProxy.presentFriend));
	}

	void redrawPresentGrid ()
	{
		presentList.Clear ();
		foreach (var kv in tabNames) {
			ShopTipPresentEnum shopTipFriendTabEnum = kv.Key;
			string labName = kv.Value;
			presentList.Add (new MonthTipPresentItemVo (labName, shopTipFriendTabEnum));
		}
		presentGrid.flushData ();
	}

	void redrawInput ()
	{
		// Example: with selectedPresent set to love, the love text fills both the input value and
		// its label.
		string inputValue = presentEunm2InputValue [Proxy.monthCardTipProxy.selectedPresent];
		inputInfo.value = inputValue;
		inputInfo.label.text = inputValue;
	}
	#endregion
}
