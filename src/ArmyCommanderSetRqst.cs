/*
 * Copies setUid and the commander value into an ArmyCommanderSetRequest on a new Request tagged
 * MSG.ArmyCommanderSet.
 */
using protocol;

public class ArmyCommanderSetRqst : BaseRqst
{
    public ArmyCommanderSetRqst(string setUid, int commander) : base(MSG.ArmyCommanderSet)
    {
        this.request = new Request();

        ArmyCommanderSetRequest requestInfo = new ArmyCommanderSetRequest();
		requestInfo.setUid = setUid;
		requestInfo.commander = commander;
		this.request.armyCommanderSetRequest = requestInfo;
    }

}
