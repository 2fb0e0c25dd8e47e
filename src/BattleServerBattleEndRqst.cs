/// <summary>
/// Sends one battle id under the BattleServerBattleEnd message, wrapped in its own request type on
/// a new protocol.Request.
/// </summary>
public class BattleServerBattleEndRqst : BaseRqst
{
	public BattleServerBattleEndRqst(long battleId) : base(protocol.MSG.BattleServerBattleEnd)
	{
		request = new protocol.Request();
		protocol.BattleServerBattleEndRequest battleServerBattleEndRequest = new protocol.BattleServerBattleEndRequest();
		battleServerBattleEndRequest.battleId = battleId;
		request.battleServerBattleEndRequest = battleServerBattleEndRequest;
	}
}
