/*
 * Reads five ints from a ByteArray in declared order, ending with Chance, which is stored as a
 * plain int.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class TwoYearsLotteryBaseVo : IByteVo
{
    public int Id;
    public int ItemType;
    public int ItemId;
    public int ItemNum;
    public int Chance;
    
    public TwoYearsLotteryBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        ItemType = byteArray.readInt();
        ItemId = byteArray.readInt();
        ItemNum = byteArray.readInt();
        Chance = byteArray.readInt();
    }
}
