/*
 * Copies actId and subId into an ActionConditionAwardRequest and attaches it to a new Request
 * tagged MSG.ActionConditionAward.
 */
using protocol;

public class ActionConditionAwardRqst : BaseRqst
{
    public ActionConditionAwardRqst(int actId, int subId) : base(MSG.ActionConditionAward)
    {
        this.request = new Request();

        ActionConditionAwardRequest requestInfo = new ActionConditionAwardRequest();
		requestInfo.actId = actId;
		requestInfo.subId = subId;
		this.request.actionConditionAwardRequest = requestInfo;
    }

}
