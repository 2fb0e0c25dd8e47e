/// <summary>
/// Puts a single battle id into a BattleLoginRequest and attaches it to a new protocol.Request.
/// </summary>
public class BattleLoginRqst : BaseRqst
{
	public BattleLoginRqst(long battleId) : base(protocol.MSG.BattleLogin)
	{
		request = new protocol.Request();
		protocol.BattleLoginRequest battleLoginRequest = new protocol.BattleLoginRequest();
		battleLoginRequest.battleId = battleId;
		request.battleLoginRequest = battleLoginRequest;
	}
}
