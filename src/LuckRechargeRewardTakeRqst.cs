/*
 * Builds the claim for one recharge-count reward, selected by idx and wrapped in a
 * LuckRechargeRewardTakeRequest under MSG.LuckRechargeRewardTake.
 */
using protocol;

/// <summary>
/// 领取福卡充值计数奖励
/// </summary>
public class LuckRechargeRewardTakeRqst : BaseRqst {
	public LuckRechargeRewardTakeRqst(int idx) : base(MSG.LuckRechargeRewardTake) {
		request = new Request();
		LuckRechargeRewardTakeRequest realRequest = new LuckRechargeRewardTakeRequest();
		realRequest.idx = idx;
		request.luckRechargeRewardTakeRequest = realRequest;
	}
}
