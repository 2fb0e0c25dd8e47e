/*
 * Copies the long battleId, the BAN_PICK_SWITCH_TYPE and the hero and skin ids into a
 * BattleBanPickSwitchRequest, attached to a new Request tagged MSG.BattleBanPickSwitch.
 */
using protocol;

public class BattleBanPickSwitchRqst : BaseRqst
{
    public BattleBanPickSwitchRqst(long battleId, BAN_PICK_SWITCH_TYPE switchType, int switchHeroId, int switchSkinId) : base(MSG.BattleBanPickSwitch)
    {
        this.request = new Request();

        BattleBanPickSwitchRequest requestInfo = new BattleBanPickSwitchRequest();
		requestInfo.battleId = battleId;
		requestInfo.switchType = switchType;
		requestInfo.switchHeroId = switchHeroId;
		requestInfo.switchSkinId = switchSkinId;
		this.request.battleBanPickSwitchRequest = requestInfo;
    }

}
