/*
 * Builds a battle report query for record id of player uid, wrapped in a
 * UserInfoBattleRecordRequest under MSG.UserInfoBattleRecord.
 */
using protocol;

/// <summary>
/// 获取战报
/// </summary>
public class UserInfoBattleRecordRqst : BaseRqst {
	public UserInfoBattleRecordRqst(int id, string uid) : base(MSG.UserInfoBattleRecord) {
		request = new Request();
		UserInfoBattleRecordRequest realRequest = new UserInfoBattleRecordRequest();
		realRequest.id = id;
		realRequest.uid = uid;
		request.userInfoBattleRecordRequest = realRequest;
	}
}
