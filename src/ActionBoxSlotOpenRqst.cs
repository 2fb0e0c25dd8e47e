/*
 * Copies Id and Index into an ActionBoxSlotOpenRequest and attaches it to a new Request tagged
 * MSG.ActionBoxSlotOpen.
 */
using protocol;

public class ActionBoxSlotOpenRqst : BaseRqst
{
    public ActionBoxSlotOpenRqst(int Id, int Index) : base(MSG.ActionBoxSlotOpen)
    {
        this.request = new Request();

        ActionBoxSlotOpenRequest requestInfo = new ActionBoxSlotOpenRequest();
        requestInfo.Id = Id;
        requestInfo.Index = Index;
        this.request.actionBoxSlotOpenRequest = requestInfo;
    }

}
