/*
 * Holds the latest luck-recharge server state and keeps the UI in step with it. The info listener
 * replaces the stored state and redraws the index scene and this view when they are active. The
 * reward-take listener applies the reward, shows the reward tip and marks the taken slot locally,
 * so the view redraws without a new fetch.
 */
using protocol;

public class LuckRechargeProxy : UIProxy<LuckRechargeView> {
	/// <summary>
	/// Starts as an empty response so isInLuckRecharge and the views can read it before the first
	/// server message arrives.
	/// </summary>
	public ClientJsonGetLuckRechargeResponse luckRechargeResponse = new ClientJsonGetLuckRechargeResponse();

	protected override void init() {
		base.init();
		MsgManager.Instance.addEventListener(protocol.MSG.ClientJsonGetLuckRecharge, this.onClientJsonGetLuckRecharge);
		MsgManager.Instance.addEventListener(protocol.MSG.LuckRechargeRewardTake, this.onLuckRechargeRewardTake);
	}

	private void onClientJsonGetLuckRecharge(GameEventArgs e) {
		this.luckRechargeResponse = (e.data as Message).response.clientJsonGetLuckRechargeResponse;
		if (View.indexSceneView.gameObject.activeInHierarchy) {
			View.indexSceneView.redrawLuckRecharge();
		}
		if (this.view.gameObject.activeInHierarchy) {
			this.view.redraw();
		}
	}

	private void onLuckRechargeRewardTake(GameEventArgs e) {
		LuckRechargeRewardTakeResponse response = (e.data as Message).response.luckRechargeRewardTakeResponse;
		Model.userVo.update(response.commonUpdate);
		Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		Proxy.rewardTipProxy.show();

		// The response does not carry the slot, so it is read from the sent request; idx 1 marks
		// reward1 and any other value marks reward2.
		LuckRechargeRewardTakeRequest request = NetManager.Instance.getRqstMessage(MSG.LuckRechargeRewardTake).request.luckRechargeRewardTakeRequest;
		if (request.idx == 1) {
			this.luckRechargeResponse.reward1Taked = EXCLUSIVE_AWARD_TAKE_TYPE.TAKE;
		} else {
			this.luckRechargeResponse.reward2Taked = EXCLUSIVE_AWARD_TAKE_TYPE.TAKE;
		}
		if (this.view.gameObject.activeInHierarchy) {
			this.view.redraw();
		}
	}

	public bool isInLuckRecharge() {
		return this.luckRechargeResponse.endUnix > Proxy.timeProxy.getTimestampNow();
	}
}
