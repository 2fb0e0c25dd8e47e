/*
 * Builds a reward claim for one id, wrapped in a VipStoneRewardTakeRequest under
 * MSG.VipStoneRewardTake.
 */
using protocol;

/// <summary>
/// 领取万善堂奖励
/// </summary>
public class VipStoneRewardTakeRqst : BaseRqst {
	public VipStoneRewardTakeRqst(int id) : base(MSG.VipStoneRewardTake) {
		request = new Request();
		VipStoneRewardTakeRequest realRequest = new VipStoneRewardTakeRequest();
		realRequest.id = id;
		request.vipStoneRewardTakeRequest = realRequest;
	}
}
