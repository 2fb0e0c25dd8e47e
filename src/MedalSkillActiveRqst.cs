/*
 * Builds a skill activation naming the page and medalskillId, wrapped in a MedalSkillActiveRequest
 * under MSG.MedalSkillActive.
 */
using protocol;

public class MedalSkillActiveRqst : BaseRqst {
	public MedalSkillActiveRqst(int page, int medalskillId) : base(MSG.MedalSkillActive) {
		request = new Request();
		MedalSkillActiveRequest realRequest = new MedalSkillActiveRequest();
		realRequest.page = page;
		realRequest.medalskillId = medalskillId;
		request.medalSkillActiveRequest = realRequest;
	}
}
