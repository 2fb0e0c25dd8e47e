/*
 * Wraps id in a BattleBoxDeleteRequest and attaches it to a new Request tagged
 * MSG.BattleBoxDelete.
 */
using protocol;

public class BattleBoxDeleteRqst : BaseRqst
{
    public BattleBoxDeleteRqst(int id) : base(MSG.BattleBoxDelete)
    {
        this.request = new Request();

        BattleBoxDeleteRequest requestInfo = new BattleBoxDeleteRequest();
		requestInfo.id = id;
		this.request.battleBoxDeleteRequest = requestInfo;
    }

}
