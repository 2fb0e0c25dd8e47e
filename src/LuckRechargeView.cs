/*
 * Shows the luck-recharge panel: a countdown to the event end, recharge and login totals, and a
 * two-slot reward grid. All data comes from LuckRechargeProxy.luckRechargeResponse, and redraw
 * rebuilds every part from it. The proxy calls redraw when new state arrives. While enabled, the
 * view also listens to the Timing event and refreshes only the countdown.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class LuckRechargeView : UIBaseView {
	public UILabel labTotalRecharge;
    public UILabel labTotalLogin;
    public UILabel labCountdown;
    public GameObject btnClose;
	public GameObject btnRecharge;
	public DataGroup rewardGrid;
	/// <summary>
	/// Bound to rewardGrid in Awake, so it is cleared and refilled in place rather than replaced.
	/// </summary>
	public List<LuckRechargeRewardItemVo> rewardList = new List<LuckRechargeRewardItemVo>();

    void Awake() {
		Utils.setUiItemWithSameName(this, new string[] { "btnClose", "btnRecharge", "rewardGrid", "labTotalRecharge", "labTotalLogin", "labCountdown" });
		this.rewardGrid.init(this.rewardList, typeof(LuckRechargeRewardItem));
		UIEventListener.Get(this.btnClose).onClick = this.onClickClose;
		UIEventListener.Get(this.btnRecharge).onClick = this.onClickRecharge;
	}

	void OnEnable() {
		// Paired with the removal in OnDisable so a hidden panel stops updating its countdown.
		Model.eventManager.addEventListener(BaseEvent.Timing, this.onTiming);
	}

	void OnDisable() {
		Model.eventManager.removeEventListener(BaseEvent.Timing, this.onTiming);
	}

	private void onTiming(GameEventArgs e) {
		this.redrawCountdown();
	}

	private void onClickClose(GameObject go) {
		// Tells the server the panel was closed before hiding it.
		new BaseRqst(MSG.LuckRechargeNotifyClose).send();
		Proxy.luckRechargeProxy.hide();
	}

	private void onClickRecharge(GameObject go) {
		Proxy.rechargeTipProxy.goToRecharge();
	}

	public override void show() {
		base.show();
		// Clears the open-needed flag locally as soon as the panel is shown.
		Proxy.luckRechargeProxy.luckRechargeResponse.luckRechargeNeedOpen = false;
		this.redraw();
	}

	public override void hide() {
		base.hide();
	}

	public void redraw() {
		this.redrawCountdown();
		this.redrawTotal();
		this.redrawRewardGrid();
	}

	private void redrawCountdown() {
		ClientJsonGetLuckRechargeResponse response = Proxy.luckRechargeProxy.luckRechargeResponse;
		System.TimeSpan countdown = Proxy.timeProxy.getTimeSpan(response.endUnix);
		// Uses the TimeSpan parts directly; e.g. 90061 seconds shows 1 day, 1 hour, 1 minute, 1
		// second.
		this.labCountdown.text = string.Format("倒计时：{0}天{1}小时{2}分{3}秒", countdown.Days, countdown.Hours, countdown.Minutes, countdown.Seconds);
	}

	private void redrawTotal() {
		ClientJsonGetLuckRechargeResponse luckRechargeResponse = Proxy.luckRechargeProxy.luckRechargeResponse;
		// The number is wrapped in a colour tag that ends at [-], so only the value is tinted.
		this.labTotalRecharge.text = string.Format("累计充值：[f3fc04]{0}元[-]", luckRechargeResponse.rmb);
		this.labTotalLogin.text = string.Format("累计登陆：[f3fc04]{0}天[-]", luckRechargeResponse.days);
	}

	private void redrawRewardGrid() {
		this.rewardList.Clear();
		// New vos are built on each redraw so they pick up the take state current at that moment.
		this.rewardList.Add(new LuckRechargeRewardItemVo(1));
		this.rewardList.Add(new LuckRechargeRewardItemVo(2));
		this.rewardGrid.flushData();
	}
}
