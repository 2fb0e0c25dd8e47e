/*
 * Draws one luck-recharge reward slot with a claim button or a claimed button, chosen from its
 * take state. A claim tap first checks the event window and then the take state. Only after both
 * checks does it send the take request for the slot's index; the result returns through
 * LuckRechargeProxy, which redraws the view.
 */
using protocol;
using UnityEngine;

public class LuckRechargeRewardItem : BaseRewardItem {
	public GameObject btnGeted;
	public GameObject btnGet;
	private LuckRechargeRewardItemVo luckRechargeRewardItemVo;

	protected override void initItem() {
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[] { "btnGet", "btnGeted" });
		UIEventListener.Get(this.btnGet).onClick = this.onClickGet;
		UIEventListener.Get(this.btnGeted).onClick = this.onClickGeted;
	}

	private void onClickGet(GameObject go) {
		if (!Proxy.luckRechargeProxy.isInLuckRecharge()) {
			Proxy.textTipProxy.addText("当前不在惊喜优惠活动时间内，无法领取。");
			return;
		}
		if (luckRechargeRewardItemVo.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.INVALID) {
			Proxy.textTipProxy.addText("还未满足条件，无法领取！");
			return;
		}
		new LuckRechargeRewardTakeRqst(luckRechargeRewardItemVo.index).send();
	}

	private void onClickGeted(GameObject go) {
		Proxy.textTipProxy.addText("该奖励已领取！");
	}

	public override void updateData(object data) {
		base.updateData(data);
		this.init();
		this.luckRechargeRewardItemVo = data as LuckRechargeRewardItemVo;
		if (this.luckRechargeRewardItemVo == null) {
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);
		// CAN_TAKE and NON_TAKE show the claim button; INVALID and TAKE hide it, and only TAKE
		// shows the claimed button.
		this.btnGet.SetActive(luckRechargeRewardItemVo.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.CAN_TAKE || luckRechargeRewardItemVo.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE);
		this.btnGeted.SetActive(luckRechargeRewardItemVo.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.TAKE);
	}
}
