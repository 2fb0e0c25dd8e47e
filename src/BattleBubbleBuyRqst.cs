/*
 * Copies the count num and bubbleUid into a BattleBubbleBuyRequest on a new Request tagged
 * MSG.BattleBubbleBuy.
 */
using protocol;

public class BattleBubbleBuyRqst : BaseRqst
{
    public BattleBubbleBuyRqst(int num, int bubbleUid) : base(MSG.BattleBubbleBuy)
    {
        this.request = new Request();

        BattleBubbleBuyRequest requestInfo = new BattleBubbleBuyRequest();
		requestInfo.num = num;
		requestInfo.bubbleUid = bubbleUid;
		this.request.battleBubbleBuyRequest = requestInfo;
    }

}
