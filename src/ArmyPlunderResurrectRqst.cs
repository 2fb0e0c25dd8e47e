/*
 * Copies bossId and the long battleId into an ArmyPlunderResurrectRequest, attached to a new
 * Request tagged MSG.ArmyPlunderResurrect.
 */
using protocol;

public class ArmyPlunderResurrectRqst : BaseRqst
{
    public ArmyPlunderResurrectRqst(int bossId, long battleId) : base(MSG.ArmyPlunderResurrect)
    {
        this.request = new Request();

        ArmyPlunderResurrectRequest requestInfo = new ArmyPlunderResurrectRequest();
		requestInfo.bossId = bossId;
		requestInfo.battleId = battleId;
		this.request.armyPlunderResurrectRequest = requestInfo;
    }

}
