/*
 * Wraps slotId in a BattleBoxSlotOpenRequest and attaches it to a new Request tagged
 * MSG.BattleBoxSlotOpen.
 */
using protocol;

public class BattleBoxSlotOpenRqst : BaseRqst
{
    public BattleBoxSlotOpenRqst(int slotId) : base(MSG.BattleBoxSlotOpen)
    {
        this.request = new Request();

        BattleBoxSlotOpenRequest requestInfo = new BattleBoxSlotOpenRequest();
		requestInfo.slotId = slotId;
		this.request.battleBoxSlotOpenRequest = requestInfo;
    }

}
