/// <summary>
/// Builds a BattleStart request from the battle id, a with-friend flag, hero and skin ids and the
/// team battle person count, copying each unchanged into a BattleStartRequest on a new
/// protocol.Request.
/// </summary>
public class BattleStartRqst : BaseRqst
{
	public BattleStartRqst(long battleId, bool isBattleWithFriend, int heroId, int skinId, int teamBattlePersonNum) : base(protocol.MSG.BattleStart)
	{
		request = new protocol.Request();
		protocol.BattleStartRequest battleStartRequest = new protocol.BattleStartRequest();
		battleStartRequest.battleId = battleId;
		battleStartRequest.isBattleWithFriend = isBattleWithFriend;
		battleStartRequest.heroId = heroId;
		battleStartRequest.skinId = skinId;
		battleStartRequest.teamBattlePersonNum = teamBattlePersonNum;
		request.battleStartRequest = battleStartRequest;
	}
}
