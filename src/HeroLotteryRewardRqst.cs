/// <summary>
/// Sends a lottery type and an int multi under HeroLotteryReward; unlike the bool multi of event
/// draws, this multi is a number.
/// </summary>
public class HeroLotteryRewardRqst : BaseRqst
{
	public HeroLotteryRewardRqst(protocol.LOTTERY_TYPE lotteryType, int multi) : base(protocol.MSG.HeroLotteryReward)
	{
		request = new protocol.Request();
		protocol.HeroLotteryRewardRequest heroLotteryRewardRequest = new protocol.HeroLotteryRewardRequest();
		heroLotteryRewardRequest.lotteryType = lotteryType;
		heroLotteryRewardRequest.multi = multi;
		request.heroLotteryRewardRequest = heroLotteryRewardRequest;
	}
}
