/*
 * Builds a skill equip message carrying page, medalskillId and the position medalSkillPos, wrapped
 * in a MedalSkillEquipRequest under MSG.MedalSkillEquip.
 */
using protocol;

public class MedalSkillEquipRqst : BaseRqst {
	public MedalSkillEquipRqst(int page, int medalskillId, int medalSkillPos) : base(MSG.MedalSkillEquip) {
		request = new Request();
		MedalSkillEquipRequest realRequest = new MedalSkillEquipRequest();
		realRequest.page = page;
		realRequest.medalskillId = medalskillId;
		realRequest.medalSkillPos = medalSkillPos;
		request.medalSkillEquipRequest = realRequest;
	}
}
