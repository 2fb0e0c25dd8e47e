/*
 * Wraps index in an ArmyRedSendRequest on a new Request tagged MSG.ArmyRedSend.
 */
using protocol;

public class ArmyRedSendRqst : BaseRqst
{
    public ArmyRedSendRqst(int index) : base(MSG.ArmyRedSend)
    {
        this.request = new Request();

        ArmyRedSendRequest requestInfo = new ArmyRedSendRequest();
		requestInfo.index = index;
		this.request.armyRedSendRequest = requestInfo;
    }

}
