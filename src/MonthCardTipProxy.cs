/*
 * Keeps the client's copy of the month card in commonMonthCard in step with server replies, and
 * drives the month card tip view from it. init registers handlers for login, info, buy,
 * buy-for-friend, take-reward and recharge messages. Each handler stores the card from its
 * response, applies any reward update, redraws or shows the view, and mostly raises a MonthCard
 * event for other listeners. The view and its panels read commonMonthCard, presentFriend and
 * selectedPresent directly, so these public fields are the state shared with them.
 */
using protocol;

public class MonthCardTipProxy : UIProxy<MonthCardTipView>
{
	// 赠送对象
	public CommonFriend presentFriend;
	public ShopTipPresentEnum selectedPresent;
	public long getTheNowTime;
	//the now time to get the data
	public CommonMonthCard commonMonthCard = new CommonMonthCard();

	protected override void init ()
	{
		base.init ();
		// Every handler below receives the raw Message as e.data and reads its own response slot
		// from it.
		MsgManager.Instance.addEventListener (MSG.Login, onLogin);
		MsgManager.Instance.addEventListener (MSG.MonthCardInfo, onMonthCardInfo);	
		MsgManager.Instance.addEventListener (MSG.MonthCardBuy, onMonthCardBuy);	
		MsgManager.Instance.addEventListener (MSG.MonthCardBuyForFriend, onMonthCardBuyForFriend);
		MsgManager.Instance.addEventListener (MSG.MonthCardTakeReward, onMonthCardTakeReward);
		MsgManager.Instance.addEventListener (MSG.Recharge, onRecharge);
	}

	void onRecharge (GameEventArgs e)
	{
		RechargeResponse response = (e.data as Message).response.rechargeResponse;
		if (response != null) {
			commonMonthCard = response.card;
		}
		// A recharge can arrive while the tip is closed, so the redraw is skipped unless the view
		// is active; the cached card is still updated.
		if (this.view.gameObject.activeInHierarchy) {
			Proxy.monthCardTipProxy.view.redraw ();
		}
		Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.MonthCard, null));
	}

	void onLogin (GameEventArgs e)
	{
		LoginResponse response = (e.data as Message).response.loginResponse;
		commonMonthCard = response.card;
	}

	void onMonthCardTakeReward (GameEventArgs e)
	{
		MonthCardTakeRewardResponse response = (e.data as Message).response.MonthCardTakeRewardResponse;
		if (response != null) {
			commonMonthCard = response.card;
		}
		Model.userVo.update (response.commonUpdate);
		// Records the client-side timestamp at the moment the reward was taken.
		getTheNowTime = Proxy.timeProxy.getTimestampNow ();

		// The reward tip is filled from the same commonUpdate before it is shown.
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		Proxy.monthCardTipProxy.view.redraw ();
		Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.MonthCardTakeReward, null));
	}

	void onMonthCardBuyForFriend (GameEventArgs e)
	{
		MonthCardBuyForFriendResponse response = (e.data as Message).response.MonthCardBuyForFriendResponse;
		if (response != null) {
			commonMonthCard = response.card;
		}
		Proxy.textTipProxy.addText ("赠送月卡成功");
		Model.userVo.update (response.commonUpdate);

		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.monthCardTipProxy.view.redraw ();
		// After a successful gift the present panel closes, and the friend list stays visible.
		Proxy.monthCardTipProxy.view.shopTipPresentPanel.hide ();
	}

	void onMonthCardBuy (GameEventArgs e)
	{
		MonthCardBuyResponse response = (e.data as Message).response.MonthCardBuyResponse;
		if (response != null) {
			commonMonthCard = response.card;
		}
		Model.userVo.update (response.commonUpdate);

		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		// Buying uses the view's own rewardTipPanel, not the shared reward tip that taking a
		// reward uses.
		Proxy.monthCardTipProxy.view.rewardTipPanel.show ();
		
		Proxy.monthCardTipProxy.view.redraw ();
		Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.MonthCard, null));
	}

	void onMonthCardInfo (GameEventArgs e)
	{
		MonthCardInfoResponse response = (e.data as Message).response.MonthCardInfoResponse;
		if (response != null) {
			commonMonthCard = response.card;
		}

		// show ends in redraw, which reads the card stored just above.
		Proxy.monthCardTipProxy.show ();
		Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.MonthCard, null));
	}

	public bool ifMonthCardGeted ()
	{
		// Only a takeNum of exactly 1 counts as taken; 0 or any other value returns false.
		return commonMonthCard.takeNum == 1 ? true : false;
	}

	/// <summary>
	/// Returns false once the card has expired, and true whenever a full day or more remains or
	/// takeNum is not 1; only the already-taken last day depends on the hour check.
	/// </summary>
	public bool GetTheMonthCardTime ()
	{
		// get time span of server`s current time and the remained seconds in one day 
		if (Proxy.timeProxy.getTimeSpan (commonMonthCard.endUnix).TotalSeconds > 0) {
			// check if more than one day
			if (Proxy.timeProxy.getTimeSpan (commonMonthCard.endUnix).Days <= 0) {
				// Example: if the card ends at 05:00 with 3 hours left, 3 <= 5, so the end is
				// later today and this returns false; with 20 hours left, 20 > 5, so the end falls
				// tomorrow and this returns true.
				if (commonMonthCard.takeNum == 1) {
					// when it has not been 24 hours, but server`s current time has been another day
					if (Proxy.timeProxy.getTimeSpan (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Hours <= Proxy.timeProxy.getDateTime (Proxy.monthCardTipProxy.commonMonthCard.endUnix).Hour) {
						return false;
					} // when 24 hours not enough, but the rest seconds are less than current hour 
					else {
						return true;
					}
				} else {
					return true;
				}
			} else {
				return true;
			}
		} 

		// when the month card is out of date
		return false;
	}
}
