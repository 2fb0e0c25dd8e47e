/*
 * Sends a battle id and a list of skill ids as a BattlePreReadyRequest attached to a new
 * protocol.Request.
 */
using System.Collections.Generic;
public class BattlePreReadyRqst : BaseRqst
{
	public BattlePreReadyRqst(long battleId, System.Collections.Generic.List<int> armsSkillIdList) : base(protocol.MSG.BattlePreReady)
	{
		request = new protocol.Request();
		protocol.BattlePreReadyRequest battlePreReadyRequest = new protocol.BattlePreReadyRequest();
		battlePreReadyRequest.battleId = battleId;
		// The skill ids are appended with AddRange and keep the caller's order.
		battlePreReadyRequest.armsSkillIdList.AddRange(armsSkillIdList);
		request.battlePreReadyRequest = battlePreReadyRequest;
	}
}
