/*
 * Keeps the lucky-dial state from the server and routes dial results to the wheel view. Info
 * responses replace the stored state and redraw an active view. Reward responses apply the reward
 * and pass the won id to startRoll so the wheel spins to it. A feature-time event for LUCK_DIAL
 * requests fresh info only while the view is showing.
 */
using protocol;


public class LuckWheelProxy : UIProxy<LuckWheelView> {
	/// <summary>
	/// Null until the first info response arrives.
	/// </summary>
	public LuckyDialInfoResponse luckyDialInfoResponse;

	public LuckWheelProxy() {
		base.init();
		MsgManager.Instance.addEventListener(protocol.MSG.LuckyDialInfo, this.onLuckyDialInfo);
		MsgManager.Instance.addEventListener(protocol.MSG.LuckyDialReward, this.onLuckyDialReward);
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, this.onFeatureTime);
	}

	private void onLuckyDialInfo(GameEventArgs e) {
		this.luckyDialInfoResponse = (e.data as Message).response.luckyDialInfoResponse;
		if ((this.view != null) && (this.view.gameObject.activeInHierarchy)) {
			this.view.redraw();
		}
	}

	private void onLuckyDialReward(GameEventArgs e) {
		LuckyDialRewardResponse luckyDialRewardResponse = (e.data as Message).response.luckyDialRewardResponse;
		Model.userVo.update(luckyDialRewardResponse.commonUpdate);
		// The reward tip is filled here but shown by LuckWheelView.onRollEnd after the spin.
		Proxy.rewardTipProxy.updateReward(luckyDialRewardResponse.commonUpdate);
		if ((this.view != null) && (this.view.gameObject.activeInHierarchy)) {
            this.view.startRoll(luckyDialRewardResponse.id);
		}
	}

	public bool isInLuckWheel() {
		return Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.LUCK_DIAL);
	}

	private void onFeatureTime(GameEventArgs e) {
		FEATURE_TIME_KEY type = (FEATURE_TIME_KEY)e.data;
		if (type != FEATURE_TIME_KEY.LUCK_DIAL) {
			return;
		}
		if ((this.view != null) && (this.view.gameObject.activeInHierarchy)) {
			new BaseRqst(MSG.LuckyDialInfo).send();
		}
	}
}
