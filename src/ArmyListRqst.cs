/*
 * Copies the start and end bounds into an ArmyListRequest on a new Request tagged MSG.ArmyList.
 */
using protocol;

public class ArmyListRqst : BaseRqst
{
    public ArmyListRqst(int start, int end) : base(MSG.ArmyList)
    {
        this.request = new Request();

        ArmyListRequest requestInfo = new ArmyListRequest();
		requestInfo.start = start;
		requestInfo.end = end;
		this.request.armyListRequest = requestInfo;
    }

}
