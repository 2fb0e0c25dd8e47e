/// <summary>
/// Sends one index under FirstRechargeReward, copied into a FirstRechargeRewardRequest on a new
/// protocol.Request with no range check.
/// </summary>
public class FirstRechargeRewardRqst : BaseRqst
{
	public FirstRechargeRewardRqst(int index) : base(protocol.MSG.FirstRechargeReward)
	{
		request = new protocol.Request();
		protocol.FirstRechargeRewardRequest firstRechargeRewardRequest = new protocol.FirstRechargeRewardRequest();
		firstRechargeRewardRequest.index = index;
		request.firstRechargeRewardRequest = firstRechargeRewardRequest;
	}
}
