/*
 * Wraps armyGoodId in an ArmyRequestRequest and attaches it to a new Request tagged
 * MSG.ArmyRequest.
 */
using protocol;

public class ArmyRequestRqst : BaseRqst
{
    public ArmyRequestRqst(int armyGoodId) : base(MSG.ArmyRequest)
    {
        this.request = new Request();

        ArmyRequestRequest requestInfo = new ArmyRequestRequest();
		requestInfo.armyGoodId = armyGoodId;
		this.request.armyRequestRequest = requestInfo;
    }

}
