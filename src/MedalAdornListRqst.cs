/*
 * Builds the adorn-list query for one heroId, wrapped in a MedalAdornListRequest tagged
 * MSG.MedalAdornList.
 */
using protocol;

/// <summary>
/// 请求武魂锻造
/// </summary>
public class MedalAdornListRqst : BaseRqst {
	public MedalAdornListRqst(int heroId) : base(MSG.MedalAdornList) {
		request = new Request();
		MedalAdornListRequest realRequest = new MedalAdornListRequest();
		realRequest.heroId = heroId;
		request.medalAdornListRequest = realRequest;
	}
}
