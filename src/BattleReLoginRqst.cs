/// <summary>
/// Has the same shape as the login request but is sent under BattleReLogin: one battle id on a new
/// protocol.Request.
/// </summary>
public class BattleReLoginRqst : BaseRqst
{
	public BattleReLoginRqst(long battleId) : base(protocol.MSG.BattleReLogin)
	{
		request = new protocol.Request();
		protocol.BattleReLoginRequest battleReLoginRequest = new protocol.BattleReLoginRequest();
		battleReLoginRequest.battleId = battleId;
		request.battleReLoginRequest = battleReLoginRequest;
	}
}
