/*
 * Copies the count num and bubbleUid into a BattleBubbleSaleRequest on a new Request tagged
 * MSG.BattleBubbleSale.
 */
using protocol;

public class BattleBubbleSaleRqst : BaseRqst
{
    public BattleBubbleSaleRqst(int num, int bubbleUid) : base(MSG.BattleBubbleSale)
    {
        this.request = new Request();

        BattleBubbleSaleRequest requestInfo = new BattleBubbleSaleRequest();
		requestInfo.num = num;
		requestInfo.bubbleUid = bubbleUid;
		this.request.battleBubbleSaleRequest = requestInfo;
    }

}
