/*
 * Wraps kickUid in an ArmyKickRequest on a new Request tagged MSG.ArmyKick.
 */
using protocol;

public class ArmyKickRqst : BaseRqst
{
    public ArmyKickRqst(string kickUid) : base(MSG.ArmyKick)
    {
        this.request = new Request();

        ArmyKickRequest requestInfo = new ArmyKickRequest();
		requestInfo.kickUid = kickUid;
		this.request.armyKickRequest = requestInfo;
    }

}
