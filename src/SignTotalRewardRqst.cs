/*
 * Builds the cumulative sign-in reward claim for one id, wrapped in a SignTotalRewardRequest under
 * MSG.SignTotalReward.
 */
using protocol;

/// <summary>
/// 领取累计签到的奖励
/// </summary>
public class SignTotalRewardRqst : BaseRqst {
	public SignTotalRewardRqst(int id) : base(MSG.SignTotalReward) {
		request = new Request();
		SignTotalRewardRequest realRequest = new SignTotalRewardRequest();
		realRequest.id = id;
		request.signTotalRewardRequest = realRequest;
	}
}
