/*
 * Lets the player pick and put on a chat bubble. show resets the selection to none (-1) and the
 * tab to 1. Every selection change writes the user proxy and then redraws both grids, because tab
 * and bubble vos fix their selected flags when built. The grids are bound to tabList and
 * bubbleList once in init, so those lists are refilled in place.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UserBubblePanel : MonoBehaviour
{
	public List<UserBubbleTabItemVo> tabList;
	public List<UserBubbleItemVo> bubbleList;
	public UserBubbleConfirmPanel userBubbleConfirmPanel;
	public GameObject btnSure;
	public GameObject btnClose;
	public DataGroup tabGrid;
	public DataGroup bubbleGrid;
	public UIScrollView bubbleItems;

	private Dictionary<int, string> tabNames;

	private bool isInit = false;
	private bool hasRqstItem = false;
	public UserBubblePanel ()
	{
		tabList = new List<UserBubbleTabItemVo> ();
		bubbleList = new List<UserBubbleItemVo> ();
		// Tab keys are the Type values of bubble entries, and these three names cover types 1 to
		// 3.
		Dictionary<int, string> tabNames = new Dictionary<int, string>();
		tabNames.Add (1, "VIP");
		tabNames.Add (2, "个性");
		tabNames.Add (3, "活动");
		this.tabNames = tabNames;
	}

	private void init ()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent (this, new string[]{ "userBubbleConfirmPanel"}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[]{ "bubbleGrid" }, "bubbleItems");
		Utils.setUiItemWithSameName (this, new string[]{ "bubbleItems", "tabGrid", "btnSure", "btnClose" }, string.Empty);
		tabGrid.init (tabList, typeof(UserBubbleTabItem));
		bubbleGrid.init (bubbleList, typeof(UserBubbleItem));
		UIEventListener.Get (btnSure).onClick = onClickSure;
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}

	private void onClickSure (GameObject go)
	{
		int bubbleId = Proxy.userProxy.selectedBubble;
		// With nothing chosen, no request is sent and only a tip is shown.
		if (bubbleId == -1) {
			Proxy.textTipProxy.addText ("请选择聊天泡泡");
			return;
		}
		if (bubbleId == Model.userVo.commonUser.chatBoxId) {
			Proxy.textTipProxy.addText ("该聊天泡泡已穿戴");
			return;
		}
		new ChatBoxIdSetRqst (bubbleId).send ();
	}

	private void onClickClose (GameObject go)
	{
		hide ();
	}

	private void Awake ()
	{
		init ();
	}

	public void show ()
	{
		init ();
		gameObject.SetActive (true);
		userBubbleConfirmPanel.hide ();
		// Item counts for chat bubbles are requested once per panel instance, and later opens send
		// nothing.
		if (!hasRqstItem) {
			new ItemNumListRqst (protocol.ITEM_TYPE.CHAT_BOX_ID).send ();
			hasRqstItem = true;
		}
		Proxy.userProxy.selectedBubble = -1;
		Proxy.userProxy.selectedBubbleTab = 1;
		redraw ();
	}

	public void hide ()
	{
		gameObject.SetActive (false);
		// This also closes any hover tooltip a cell left open.
		View.userView.userDataPanel.userHeadDescPanel.hide ();
	}

	public void selectTab (int type)
	{
		if (Proxy.userProxy.selectedBubbleTab == type) {
			return;
		}
		// Changing tab clears the bubble selection, so a choice never carries into another tab.
		Proxy.userProxy.selectedBubble = -1;
		Proxy.userProxy.selectedBubbleTab = type;
		redraw ();
	}

	public void selectBubble (int bubble)
	{
		if (Proxy.userProxy.selectedBubble == bubble) {
			return;
		}
		Proxy.userProxy.selectedBubble = bubble;
		redraw ();
	}

	public void redraw ()
	{
		redrawTabGrid ();
		redrawBubbleGrid ();
	}

	private void redrawTabGrid ()
	{
		tabList.Clear ();
		List<int> bubbleTypes = new List<int> ();
		foreach (PictureFrameBaseVo pictureFrameBaseVo in BaseData.PictureFrameBaseMap.Values) {
			// Only entries with BaseType 2 are bubbles, and each distinct Type becomes one tab, in
			// map order.
			if (pictureFrameBaseVo.BaseType != 2) {
				continue;
			}
			if (!bubbleTypes.Contains (pictureFrameBaseVo.Type)) {
				bubbleTypes.Add (pictureFrameBaseVo.Type);
			}
		}
		foreach (int type in bubbleTypes) {
			// A Type outside 1 to 3 makes this indexer throw KeyNotFoundException.
			string labName = tabNames [type];
			tabList.Add (new UserBubbleTabItemVo (labName, type));
		}
		tabGrid.flushData ();
	}

	private void redrawBubbleGrid ()
	{
		bubbleList.Clear ();
		List<int> bubbleIdList = Proxy.userProxy.getPictureFrameIdList (2, Proxy.userProxy.selectedBubbleTab);
		// Cells show the ids in the reverse of the order getPictureFrameIdList returns.
		bubbleIdList.Reverse ();
		for (int i = 0; i < bubbleIdList.Count; i++) {
			bubbleList.Add (new UserBubbleItemVo(bubbleIdList[i]));
		}
		bubbleGrid.flushData ();
		bubbleItems.ResetPosition ();
	}
}
