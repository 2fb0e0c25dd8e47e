/*
 * Wraps id in an ArmyRedInfoRequest on a new Request tagged MSG.ArmyRedInfo.
 */
using protocol;

public class ArmyRedInfoRqst : BaseRqst
{
    public ArmyRedInfoRqst(int id) : base(MSG.ArmyRedInfo)
    {
        this.request = new Request();

        ArmyRedInfoRequest requestInfo = new ArmyRedInfoRequest();
		requestInfo.id = id;
		this.request.armyRedInfoRequest = requestInfo;
    }

}
