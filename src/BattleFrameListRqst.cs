public class BattleFrameListRqst : BaseRqst
{
	/// <summary>
	/// Requests a window of battle frames: a BattleFrameListRequest carrying the battle id, a
	/// starting frame id and a limit count is attached to a new protocol.Request.
	/// </summary>
	public BattleFrameListRqst(long battleId, int startFrameId, int limit) : base(protocol.MSG.BattleFrameList)
	{
		request = new protocol.Request();
		protocol.BattleFrameListRequest battleFrameListRequest = new protocol.BattleFrameListRequest();
		battleFrameListRequest.battleId = battleId;
		battleFrameListRequest.startFrameId = startFrameId;
		battleFrameListRequest.limit = limit;
		request.battleFrameListRequest = battleFrameListRequest;
	}
}
