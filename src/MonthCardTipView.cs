/*
 * Unity view for the month card tip. It binds its panels and buttons by name in Awake, sends
 * take-reward and buy requests, slides between the card panel and the friend list, and renders buy
 * counts and remaining days. All figures come from Proxy.monthCardTipProxy.commonMonthCard, which
 * the proxy updates before it calls redraw. show puts both panels back at their tween start
 * positions and clears isShowFriend, so a reopened tip starts with the friend list slid in.
 */
using UnityEngine;
using System;

public class MonthCardTipView : UIBaseView
{
	public GameObject mouthCardPanel;
	public MonthTipFriendPanel shopTipFriendPanel;
	public MonthTipPresentPanel shopTipPresentPanel;

	public GameObject btnSend; //mouthcardPanel
	public GameObject btnBuy; //mouthCardPanel
	public GameObject btnGet;
	public GameObject btnGeted;

	TweenPosition tipPosition;
	TweenPosition tipFriendPosition;
	public UILabel buyLabel;
	public UILabel sendLabel;
	public UILabel dayLabel;
	public RewardTipPanel rewardTipPanel;
	public UISprite bg;

	long tiemGet;

	/// <summary>
	/// True while both tweens are in their forward state; onClickPresent flips it and show resets
	/// it.
	/// </summary>
	bool isShowFriend;

	void Awake ()
	{
		// These bindings must come first, because the GetComponent calls below dereference
		// mouthCardPanel and shopTipFriendPanel.
		Utils.addUIItemComponent (this, new string[] {"shopTipFriendPanel", "shopTipPresentPanel", "rewardTipPanel"}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {"mouthCardPanel"}, string.Empty);
		Utils.setUiItemWithSameName (this, new string[] {"btnSend", "dayLabel", "btnBuy", "btnGet", "btnGeted"}, "mouthCardPanel");
		Utils.setUiItemWithSameName (this, new string[] {"buyLabel"}, "mouthCardPanel/btnBuy");
		Utils.setUiItemWithSameName (this, new string[] {"sendLabel"}, "mouthCardPanel/btnSend");
		// bg is the sprite on the friend panel's close button, and it is swapped to show the slide
		// state.
		Utils.setUiItemWithSameName (this, new string[] {"bg"}, "shopTipFriendPanel/btnClose");
	
		tipPosition = mouthCardPanel.GetComponent<TweenPosition> ();
		tipFriendPosition = shopTipFriendPanel.GetComponent<TweenPosition> ();

		UIEventListener.Get (btnSend).onClick = onClickPresent;
		UIEventListener.Get (btnBuy).onClick = onClickBuy;
		UIEventListener.Get (btnGet).onClick = onClickGet;
	}

	void onClickGet (GameObject go)
	{	
		// The request is refused only when the end time has passed; a span of exactly zero still
		// sends.
		if (Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).TotalSeconds < 0) {
			Proxy.textTipProxy.addText ("次数不足，请先购买");
			return;
		}
		new BaseRqst (protocol.MSG.MonthCardTakeReward).send ();
	}

	void onClickBuy (GameObject go)
	{
		// Buying needs at least one buy credit, and the request carries no body beyond the type
		// and UID.
		if (Proxy.monthCardTipProxy.commonMonthCard.buyNum < 1) {
			Proxy.textTipProxy.addText ("请先充值获取购买次数");
			return;
		}
		new BaseRqst (protocol.MSG.MonthCardBuy).send ();
	}

	public override void show ()
	{
		base.show ();
		isShowFriend = false;
		// Snapping back to the from positions undoes any earlier PlayForward, so the layout
		// matches isShowFriend = false.
		mouthCardPanel.transform.localPosition = tipPosition.from;
		shopTipFriendPanel.transform.localPosition = tipFriendPosition.from;
		bg.spriteName = "btn_close_o";
		mouthCardPanel.SetActive (true);
		shopTipFriendPanel.show ();
		shopTipPresentPanel.hide ();
		redraw ();
	}

	public override void hide ()
	{
		base.hide ();
	}

	void onClickPresent (GameObject go)
	{
		// Forwards to the public overload so other code can toggle the slide without a GameObject.
		onClickPresent ();
	}

	public void onClickPresent ()
	{
		if (!isShowFriend) {
			tipPosition.PlayForward ();
			tipFriendPosition.PlayForward ();
		} else {
			tipPosition.PlayReverse ();
			tipFriendPosition.PlayReverse ();
		}
		// The sprite is chosen from the flag before it flips: sliding out gives "btn_close", and
		// sliding back gives "btn_close_o", which is the same as the default set in show.
		bg.spriteName = isShowFriend ? "btn_close_o" : "btn_close";
		isShowFriend = !isShowFriend;
	}

	public void redraw ()
	{
		// The count is red when buyNum <= 0 and green otherwise; for example buyNum 0 gives
		// "[357f00]购买[-][c50404](0)[-]".
		if (Proxy.monthCardTipProxy.commonMonthCard.buyNum <= 0) {
			buyLabel.text = string.Format ("{0}{1}{2}{3}{4}", "[357f00]购买[-]", "[c50404]", "(", Proxy.monthCardTipProxy.commonMonthCard.buyNum, ")[-]");
			sendLabel.text = string.Format ("{0}{1}{2}{3}{4}", "[357f00]赠送[-]", "[c50404]", "(", Proxy.monthCardTipProxy.commonMonthCard.buyNum, ")[-]");
		} else {
			buyLabel.text = string.Format ("{0}{1}{2}{3}{4}", "[357f00]购买[-]", "[357f00]", "(", Proxy.monthCardTipProxy.commonMonthCard.buyNum, ")[-]");
			sendLabel.text = string.Format ("{0}{1}{2}{3}{4}", "[357f00]赠送[-]", "[357f00]", "(", Proxy.monthCardTipProxy.commonMonthCard.buyNum, ")[-]");
		}

		// Now minus the local-time epoch; its TotalSeconds serves as the current Unix time in
		// seconds for comparing against endUnix.
		TimeSpan tSpan = Proxy.timeProxy.getNowDateTime() - TimeZone.CurrentTimeZone.ToLocalTime (new System.DateTime (1970, 1, 1));

		// Shows 0 when expired. With the reward still untaken, less than a day left shows 1 if the
		// end is later today and 2 if it is tomorrow, and otherwise Days+1. Example: 4 days left
		// shows "5".
		if (Proxy.monthCardTipProxy.commonMonthCard.takeNum == 0) {
			// add one day if one day has passed
			dayLabel.text = Proxy.monthCardTipProxy.commonMonthCard.endUnix < tSpan.TotalSeconds ? "0" : Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Days < 1 ? Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Hours <= Proxy.timeProxy.getDateTime (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Hour ? "1" : "2" : (Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Days + 1).ToString ();
		} else {
			// With today's reward taken, each case shows one less than above: 0 or 1 for the last
			// day, and Days otherwise.
			dayLabel.text = Proxy.monthCardTipProxy.commonMonthCard.endUnix < tSpan.TotalSeconds ? "0" : Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Days < 1 ? Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Hours <= Proxy.timeProxy.getDateTime (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Hour ? "0" : "1" : Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Days.ToString ();
		}
		// takeNum 0 shows only btnGet and takeNum 1 shows only btnGeted; any other value hides
		// both.
		btnGet.SetActive (Proxy.monthCardTipProxy.commonMonthCard.takeNum == 0 ? true : false);
		btnGeted.SetActive (Proxy.monthCardTipProxy.commonMonthCard.takeNum == 1 ? true : false);
	}
}
