/*
 * Wraps transferUid in an ArmyTransferRequest and attaches it to a new Request tagged
 * MSG.ArmyTransfer.
 */
using protocol;

public class ArmyTransferRqst : BaseRqst
{
    public ArmyTransferRqst(string transferUid) : base(MSG.ArmyTransfer)
    {
        this.request = new Request();

        ArmyTransferRequest requestInfo = new ArmyTransferRequest();
		requestInfo.transferUid = transferUid;
		this.request.armyTransferRequest = requestInfo;
    }

}
