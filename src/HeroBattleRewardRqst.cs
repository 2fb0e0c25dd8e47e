/// <summary>
/// Sends one id under HeroBattleReward as a HeroBattleRewardRequest on a new protocol.Request.
/// </summary>
public class HeroBattleRewardRqst : BaseRqst
{
	public HeroBattleRewardRqst(int id) : base(protocol.MSG.HeroBattleReward)
	{
		request = new protocol.Request();
		protocol.HeroBattleRewardRequest heroBattleRewardRequest = new protocol.HeroBattleRewardRequest();
		heroBattleRewardRequest.id = id;
		request.heroBattleRewardRequest = heroBattleRewardRequest;
	}
}
