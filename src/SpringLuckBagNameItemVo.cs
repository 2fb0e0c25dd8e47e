/*
 * Copies a player name and one item (type, id, count) out of either a grab-red-packet log or a
 * spring draw log, so both can feed SpringLuckBagNameItem. SpringLuckBagView builds it from the
 * grab-red-packet logs.
 */
using UnityEngine;
using protocol;

public class SpringLuckBagNameItemVo
{
  
    public string name;
    public ITEM_TYPE itemType;
    public int itemId;
    public int itemNum;



    public SpringLuckBagNameItemVo(CommonGrabRedPacketLog commonGrabRedPacketLog)
    {
        name = commonGrabRedPacketLog.name;
        itemType = commonGrabRedPacketLog.itemType;
        itemId = commonGrabRedPacketLog.itemId;
        itemNum = commonGrabRedPacketLog.itemNum;
   
    }

    public SpringLuckBagNameItemVo(CommonSpringDrawLog commonGrabRedPacketLog)
    {
        name = commonGrabRedPacketLog.name;
        itemType = commonGrabRedPacketLog.itemType;
        itemId = commonGrabRedPacketLog.itemId;
        itemNum = commonGrabRedPacketLog.itemNum;

    }
}
