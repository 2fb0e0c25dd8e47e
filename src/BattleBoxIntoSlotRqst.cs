/*
 * Wraps id in a BattleBoxIntoSlotRequest and attaches it to a new Request tagged
 * MSG.BattleBoxIntoSlot.
 */
using protocol;

public class BattleBoxIntoSlotRqst : BaseRqst
{
    public BattleBoxIntoSlotRqst(int id) : base(MSG.BattleBoxIntoSlot)
    {
        this.request = new Request();

        BattleBoxIntoSlotRequest requestInfo = new BattleBoxIntoSlotRequest();
		requestInfo.id = id;
		this.request.battleBoxIntoSlotRequest = requestInfo;
    }

}
