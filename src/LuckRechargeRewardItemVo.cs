/*
 * Builds a diamond reward for slot 1 or 2, reading the amount and take state from the proxy's
 * response at construction time.
 */
using protocol;

public class LuckRechargeRewardItemVo : BaseRewardItemVo {
	public int index;
	public EXCLUSIVE_AWARD_TAKE_TYPE takeType;

	public LuckRechargeRewardItemVo(int index) {
		ClientJsonGetLuckRechargeResponse luckRechargeResponse = Proxy.luckRechargeProxy.luckRechargeResponse;
		this.index = index;
		// Any index other than 1 reads the reward2 fields.
		this.takeType = this.index == 1 ? luckRechargeResponse.reward1Taked : luckRechargeResponse.reward2Taked;
		init(ITEM_TYPE.DIAM, 0, this.index == 1 ? luckRechargeResponse.reward1 : luckRechargeResponse.reward2);
	}
}
