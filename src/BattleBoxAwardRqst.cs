/*
 * Wraps slotId in a BattleBoxAwardRequest and attaches it to a new Request tagged
 * MSG.BattleBoxAward.
 */
using protocol;

public class BattleBoxAwardRqst : BaseRqst
{
    public BattleBoxAwardRqst(int slotId) : base(MSG.BattleBoxAward)
    {
        this.request = new Request();

        BattleBoxAwardRequest requestInfo = new BattleBoxAwardRequest();
		requestInfo.slotId = slotId;
		this.request.battleBoxAwardRequest = requestInfo;
    }

}
