/*
 * Copies bossId and the long battleId into an ArmyPlunderResurrectInfoRequest, attached to a new
 * Request tagged MSG.ArmyPlunderResurrectInfo.
 */
using protocol;

public class ArmyPlunderResurrectInfoRqst : BaseRqst
{
    public ArmyPlunderResurrectInfoRqst(int bossId, long battleId) : base(MSG.ArmyPlunderResurrectInfo)
    {
        this.request = new Request();

        ArmyPlunderResurrectInfoRequest requestInfo = new ArmyPlunderResurrectInfoRequest();
		requestInfo.bossId = bossId;
		requestInfo.battleId = battleId;
		this.request.armyPlunderResurrectInfoRequest = requestInfo;
    }

}
