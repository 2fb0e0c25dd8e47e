/*
 * Builds a BattleLikeByRobot request from a list of robot uids, two battle types, a team type and
 * a ban-pick flag, attaching the filled BattleLikeByRobotRequest to a new protocol.Request.
 */
using System.Collections.Generic;
public class BattleLikeByRobotRqst : BaseRqst
{
	public BattleLikeByRobotRqst(System.Collections.Generic.List<string> robotUidList, protocol.BATTLE_TYPE battleType, protocol.BATTLE_TYPE randBattleType, protocol.TEAM_TYPE teamType, bool isBanPick) : base(protocol.MSG.BattleLikeByRobot)
	{
		request = new protocol.Request();
		protocol.BattleLikeByRobotRequest battleLikeByRobotRequest = new protocol.BattleLikeByRobotRequest();
		// The uids are appended into the request's own list rather than assigned to it.
		battleLikeByRobotRequest.robotUidList.AddRange(robotUidList);
		battleLikeByRobotRequest.battleType = battleType;
		battleLikeByRobotRequest.randBattleType = randBattleType;
		battleLikeByRobotRequest.teamType = teamType;
		battleLikeByRobotRequest.isBanPick = isBanPick;
		request.battleLikeByRobotRequest = battleLikeByRobotRequest;
	}
}
