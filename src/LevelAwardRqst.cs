/*
 * Builds the claim for one player-level reward; the level is stored as given, tagged
 * MSG.LevelAward.
 */
using protocol;

/// <summary>
/// 领取指定玩家等级奖励
/// </summary>
public class LevelAwardRqst : BaseRqst {
	public LevelAwardRqst(int level) : base(MSG.LevelAward) {
		request = new Request();
		LevelAwardRequest realRequest = new LevelAwardRequest();
		realRequest.level = level;
		request.levelAwardRequest = realRequest;
	}
}
