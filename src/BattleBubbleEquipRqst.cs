/*
 * Copies bubbleId and appends every id from the given heroIdList to the request's own heroIdList,
 * on a new Request tagged MSG.BattleBubbleEquip.
 */
using protocol;
using System.Collections.Generic;

public class BattleBubbleEquipRqst : BaseRqst
{
    public BattleBubbleEquipRqst(int bubbleId, List<int> heroIdList) : base(MSG.BattleBubbleEquip)
    {
        this.request = new Request();

        BattleBubbleEquipRequest requestInfo = new BattleBubbleEquipRequest();
		requestInfo.bubbleId = bubbleId;
		requestInfo.heroIdList.AddRange(heroIdList);
		this.request.battleBubbleEquipRequest = requestInfo;
    }

}
