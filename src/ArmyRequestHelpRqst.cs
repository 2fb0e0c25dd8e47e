/*
 * Wraps id in an ArmyRequestHelpRequest and attaches it to a new Request tagged
 * MSG.ArmyRequestHelp.
 */
using protocol;

public class ArmyRequestHelpRqst : BaseRqst
{
    public ArmyRequestHelpRqst(int id) : base(MSG.ArmyRequestHelp)
    {
        this.request = new Request();

        ArmyRequestHelpRequest requestInfo = new ArmyRequestHelpRequest();
		requestInfo.id = id;
		this.request.armyRequestHelpRequest = requestInfo;
    }

}
