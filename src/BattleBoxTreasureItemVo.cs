/*
 * Copies one slot entry into the fields that BattleBoxTreasureItem reads; index takes slotId and
 * time takes getUnix.
 */
using protocol;

public class BattleBoxTreasureItemVo
{
    public int boxTypeId;
    public long time;
    public bool isOpen;
    public int index;

    public BattleBoxTreasureItemVo(CommonBoxSlotInfo commonBoxSlotInfo)
    {
        boxTypeId = commonBoxSlotInfo.boxTypeId;
        time = commonBoxSlotInfo.getUnix;
        isOpen = commonBoxSlotInfo.isOpen;
        index = commonBoxSlotInfo.slotId;
    }
}
