/*
 * Wraps id in an ArmyRedGetRequest on a new Request tagged MSG.ArmyRedGet.
 */
using protocol;

public class ArmyRedGetRqst : BaseRqst
{
    public ArmyRedGetRqst(int id) : base(MSG.ArmyRedGet)
    {
        this.request = new Request();

        ArmyRedGetRequest requestInfo = new ArmyRedGetRequest();
		requestInfo.id = id;
		this.request.armyRedGetRequest = requestInfo;
    }

}
