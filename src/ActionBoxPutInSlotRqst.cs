/*
 * Copies Id and HuoId into an ActionBoxPutInSlotRequest and attaches it to a new Request tagged
 * MSG.ActionBoxPutInSlot.
 */
using protocol;

public class ActionBoxPutInSlotRqst : BaseRqst
{
    public ActionBoxPutInSlotRqst(int Id, int HuoId) : base(MSG.ActionBoxPutInSlot)
    {
        this.request = new Request();

        ActionBoxPutInSlotRequest requestInfo = new ActionBoxPutInSlotRequest();
        requestInfo.Id = Id;
        requestInfo.HuoId = HuoId;
        this.request.actionBoxPutInSlotRequest = requestInfo;
    }

}
