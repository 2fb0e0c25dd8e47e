/*
 * Builds a VIP reward claim for vipLevel, with isNormalGift carried alongside, wrapped in a
 * VipRewardRequest under MSG.VipReward.
 */
using protocol;

/// <summary>
/// vip奖励
/// </summary>
public class VipRewardRqst : BaseRqst {
	public VipRewardRqst(int vipLevel, bool isNormalGift) : base(MSG.VipReward) {
		request = new Request();
		VipRewardRequest realRequest = new VipRewardRequest();
		realRequest.vipLevel = vipLevel;
		realRequest.isNormalGift = isNormalGift;
		request.vipRewardRequest = realRequest;
	}
}
