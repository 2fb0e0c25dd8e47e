/*
 * Copies the count num and bubbleUid into a BattleBubbleUseRequest on a new Request tagged
 * MSG.BattleBubbleUse.
 */
using protocol;

public class BattleBubbleUseRqst : BaseRqst
{
    public BattleBubbleUseRqst(int num, int bubbleUid) : base(MSG.BattleBubbleUse)
    {
        this.request = new Request();

        BattleBubbleUseRequest requestInfo = new BattleBubbleUseRequest();
		requestInfo.num = num;
		requestInfo.bubbleUid = bubbleUid;
		this.request.battleBubbleUseRequest = requestInfo;
    }

}
