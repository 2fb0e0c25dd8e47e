/*
 * Wraps the notice text in an ArmyNoticeSetRequest on a new Request tagged MSG.ArmyNoticeSet.
 */
using protocol;

public class ArmyNoticeSetRqst : BaseRqst
{
    public ArmyNoticeSetRqst(string notice) : base(MSG.ArmyNoticeSet)
    {
        this.request = new Request();

        ArmyNoticeSetRequest requestInfo = new ArmyNoticeSetRequest();
		requestInfo.notice = notice;
		this.request.armyNoticeSetRequest = requestInfo;
    }

}
