/*
 * Batches battle messages for one battle id into a BattleSyncRequest attached to a new
 * protocol.Request.
 */
using System.Collections.Generic;
public class BattleSyncRqst : BaseRqst
{
	public BattleSyncRqst(long battleId, System.Collections.Generic.List<protocol.BattleMsg> msgs) : base(protocol.MSG.BattleSync)
	{
		request = new protocol.Request();
		protocol.BattleSyncRequest battleSyncRequest = new protocol.BattleSyncRequest();
		battleSyncRequest.battleId = battleId;
		// The messages are appended in the order of the caller's list.
		battleSyncRequest.msgs.AddRange(msgs);
		request.battleSyncRequest = battleSyncRequest;
	}
}
