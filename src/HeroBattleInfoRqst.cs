/// <summary>
/// Sends one heroBattleId under HeroBattleInfo as a HeroBattleInfoRequest attached to a new
/// protocol.Request.
/// </summary>
public class HeroBattleInfoRqst : BaseRqst
{
	public HeroBattleInfoRqst(int heroBattleId) : base(protocol.MSG.HeroBattleInfo)
	{
		request = new protocol.Request();
		protocol.HeroBattleInfoRequest heroBattleInfoRequest = new protocol.HeroBattleInfoRequest();
		heroBattleInfoRequest.heroBattleId = heroBattleId;
		request.heroBattleInfoRequest = heroBattleInfoRequest;
	}
}
