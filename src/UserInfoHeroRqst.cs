/*
 * Builds the hero-list query for one player uid, wrapped in a UserInfoHeroRequest under
 * MSG.UserInfoHero.
 */
using protocol;

/// <summary>
/// 获取玩家武将列表
/// </summary>
public class UserInfoHeroRqst : BaseRqst {
	public UserInfoHeroRqst(string uid) : base(MSG.UserInfoHero) {
		request = new Request();
		UserInfoHeroRequest realRequest = new UserInfoHeroRequest();
		realRequest.uid = uid;
		request.userInfoHeroRequest = realRequest;
	}
}
