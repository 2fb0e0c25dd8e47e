/*
 * Builds the score-achievement query for player uid, wrapped in a UserInfoScoreRequest under
 * MSG.UserInfoScore.
 */
using protocol;

/// <summary>
/// 获取玩家计分类成就
/// </summary>
public class UserInfoScoreRqst : BaseRqst {
	public UserInfoScoreRqst(string uid) : base(MSG.UserInfoScore) {
		request = new Request();
		UserInfoScoreRequest realRequest = new UserInfoScoreRequest();
		realRequest.uid = uid;
		request.userInfoScoreRequest = realRequest;
	}
}
