/*
 * Wraps id in an ArmyRequestInfoRequest and attaches it to a new Request tagged
 * MSG.ArmyRequestInfo.
 */
using protocol;

public class ArmyRequestInfoRqst : BaseRqst
{
    public ArmyRequestInfoRqst(int id) : base(MSG.ArmyRequestInfo)
    {
        this.request = new Request();

        ArmyRequestInfoRequest requestInfo = new ArmyRequestInfoRequest();
		requestInfo.id = id;
		this.request.armyRequestInfoRequest = requestInfo;
    }

}
