/*
 * Copies the long battleId and heroId into a BattleBanRequest on a new Request tagged
 * MSG.BattleBan.
 */
using protocol;

public class BattleBanRqst : BaseRqst
{
    public BattleBanRqst(long battleId, int heroId) : base(MSG.BattleBan)
    {
        this.request = new Request();

        BattleBanRequest requestInfo = new BattleBanRequest();
		requestInfo.battleId = battleId;
		requestInfo.heroId = heroId;
		this.request.battleBanRequest = requestInfo;
    }

}
