public class BattleHelpRqst : BaseRqst
{
	/// <summary>
	/// Wraps a battle id and a helpUid string into a BattleHelpRequest attached to a freshly
	/// created protocol.Request.
	/// </summary>
	public BattleHelpRqst(long battleId, string helpUid) : base(protocol.MSG.BattleHelp)
	{
		request = new protocol.Request();
		protocol.BattleHelpRequest battleHelpRequest = new protocol.BattleHelpRequest();
		battleHelpRequest.battleId = battleId;
		battleHelpRequest.helpUid = helpUid;
		request.battleHelpRequest = battleHelpRequest;
	}
}
