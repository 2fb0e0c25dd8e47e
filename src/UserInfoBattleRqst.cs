/*
 * Builds a battle-stats query for player uid in the given BATTLE_TYPE, wrapped in a
 * UserInfoBattleRequest under MSG.UserInfoBattle.
 */
using protocol;

/// <summary>
/// 获取玩家作战属性
/// </summary>
public class UserInfoBattleRqst : BaseRqst {
	public UserInfoBattleRqst(string uid, BATTLE_TYPE battleType) : base(MSG.UserInfoBattle) {
		request = new Request();
		UserInfoBattleRequest realRequest = new UserInfoBattleRequest();
		realRequest.uid = uid;
		realRequest.battleType = battleType;
		request.userInfoBattleRequest = realRequest;
	}
}
