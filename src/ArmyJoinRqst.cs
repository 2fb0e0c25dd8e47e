/*
 * Wraps armyId in an ArmyJoinRequest on a new Request tagged MSG.ArmyJoin.
 */
using protocol;

public class ArmyJoinRqst : BaseRqst
{
    public ArmyJoinRqst(int armyId) : base(MSG.ArmyJoin)
    {
        this.request = new Request();

        ArmyJoinRequest requestInfo = new ArmyJoinRequest();
		requestInfo.armyId = armyId;
		this.request.armyJoinRequest = requestInfo;
    }

}
