/*
 * Wraps actId in an ActionConditionListRequest and attaches it to a new Request tagged
 * MSG.ActionConditionList.
 */
using protocol;

public class ActionConditionListRqst : BaseRqst
{
    public ActionConditionListRqst(int actId) : base(MSG.ActionConditionList)
    {
        this.request = new Request();

        ActionConditionListRequest requestInfo = new ActionConditionListRequest();
		requestInfo.actId = actId;
		this.request.actionConditionListRequest = requestInfo;
    }

}
