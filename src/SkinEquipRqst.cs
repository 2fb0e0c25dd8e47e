/*
 * Builds the equip message for one skinId, wrapped in a SkinEquipRequest under MSG.SkinEquip.
 */
using protocol;

/// <summary>
/// 皮肤装备
/// </summary>
public class SkinEquipRqst : BaseRqst {
	public SkinEquipRqst(int skinId) : base(MSG.SkinEquip) {
		request = new Request();
		SkinEquipRequest realRequest = new SkinEquipRequest();
		realRequest.skinId = skinId;
		request.skinEquipRequest = realRequest;
	}
}
