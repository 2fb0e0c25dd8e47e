/*
 * Panel that lists friend or army contacts as gift targets under two tabs. init runs once, guarded
 * by isInit, from Awake or show, and attaches the grids to tabList and friendList. redraw refills
 * those lists and flushes the grids. The selected tab is kept on
 * Proxy.shopTipProxy.selectedFriendTab rather than here, so it persists between openings.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MonthTipFriendPanel : MonoBehaviour
{
	public UIScrollView friendItems;
	public DataGroup friendGrid;
	public DataGroup tabGrid;
	public List<MonthTipFriendTabItemVo> tabList = new List<MonthTipFriendTabItemVo> ();
	public List<MonthTipFriendItemVo> friendList = new List<MonthTipFriendItemVo> ();
	
	public GameObject btnClose;

	bool isInit;


	
	Dictionary<ShopTipFriendTabEnum, string> tabNames = new Dictionary<ShopTipFriendTabEnum, string> () {
		{ ShopTipFriendTabEnum.friend, "好友"},
		{ ShopTipFriendTabEnum.army, "军队"}
	};

	void init ()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] {"friendGrid"}, "friendItems");
		Utils.setUiItemWithSameName (this, new string[] {"tabGrid", "friendItems", "btnClose"}, string.Empty);
		
		// The grids are given these lists once; redraw then clears and refills them and calls
		// flushData.
		tabGrid.init (tabList, typeof(MonthTipFriendTabItem));
		friendGrid.init (friendList, typeof(MonthTipFriendItem));
		
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}

	void onClickClose (GameObject go)
	{
		// The close button hides the whole month card tip, not just this panel.
		Proxy.monthCardTipProxy.hide();
	}

	#region UI Evnt

	void Awake ()
	{
		init ();
	}

	#endregion
	public void show ()
	{
		init ();
		this.gameObject.SetActive (true);
		redraw ();
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public void selectTab (ShopTipFriendTabEnum shopTipFriendTabEnum)
	{
		// Selecting the tab that is already current does nothing and skips the redraw.
		if (Proxy.shopTipProxy.selectedFriendTab == shopTipFriendTabEnum) {
			return;
		}
		Proxy.shopTipProxy.selectedFriendTab = shopTipFriendTabEnum;
		redraw ();
	}

	#region Draw

	public void redraw ()
	{
		redrawTabGrid ();
		redrawFriendGrid ();
	}

	void redrawTabGrid ()
	{
		tabList.Clear ();
		foreach (var kv in tabNames) {
			ShopTipFriendTabEnum shopTipFriendTabEnum = kv.Key;
			string labName = kv.Value;
			tabList.Add (new MonthTipFriendTabItemVo (labName, shopTipFriendTabEnum));
		}
		tabGrid.flushData ();
	}

	void redrawFriendGrid ()
	{
		friendList.Clear ();
		
		List<CommonFriend> displayFriendList = new List<CommonFriend> ();
		switch (Proxy.shopTipProxy.selectedFriendTab) {
		case ShopTipFriendTabEnum.friend:
			// Uses the model's list as is; it is only read here.
			displayFriendList = Model.friendVo.JustForFriendsList;
			break;
		case ShopTipFriendTabEnum.army:
			displayFriendList = Model.friendVo.JustForArmyList;
			break;
		// An unexpected tab value leaves the list empty, so the grid shows no rows.
		default:
			break;
		}
		for (int i = 0; i < displayFriendList.Count; i++) {
			friendList.Add (new MonthTipFriendItemVo (displayFriendList [i]));
		}
		friendGrid.flushData ();
		// Scrolls back to the start after every refill.
		friendItems.ResetPosition ();
	}

	#endregion
}
