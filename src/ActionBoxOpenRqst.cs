/*
 * Copies Id and HuoId into an ActionBoxOpenRequest carried by a new Request tagged
 * MSG.ActionBoxOpen.
 */
using protocol;

public class ActionBoxOpenRqst : BaseRqst
{
    public ActionBoxOpenRqst(int Id, int HuoId) : base(MSG.ActionBoxOpen)
    {
        this.request = new Request();

        ActionBoxOpenRequest requestInfo = new ActionBoxOpenRequest();
        requestInfo.Id = Id;
        requestInfo.HuoId = HuoId;
        this.request.actionBoxOpenRequest = requestInfo;
    }

}
