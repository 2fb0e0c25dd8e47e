/*
 * Wraps id in an ArmyDevoteSendRequest and attaches it to a new Request tagged MSG.ArmyDevoteSend.
 */
using protocol;

public class ArmyDevoteSendRqst : BaseRqst
{
    public ArmyDevoteSendRqst(int id) : base(MSG.ArmyDevoteSend)
    {
        this.request = new Request();

        ArmyDevoteSendRequest requestInfo = new ArmyDevoteSendRequest();
		requestInfo.id = id;
		this.request.armyDevoteSendRequest = requestInfo;
    }

}
