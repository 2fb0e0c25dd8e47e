/*
 * Reads four ints, then three strings, from a ByteArray in declared order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SpecialLotteryBaseVo : IByteVo
{
    public int Id;
    public int ItemType;
    public int ItemId;
    public int ItemAmount;
    /// <summary>
    /// The three chance fields are stored as strings exactly as read, and this class does no
    /// parsing of them.
    /// </summary>
    public string  Chance;
    public string  AddChance;
    public string  LimitedChance;
    
    public SpecialLotteryBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        ItemType = byteArray.readInt();
        ItemId = byteArray.readInt();
        ItemAmount = byteArray.readInt();
        Chance = byteArray.readString();
        AddChance = byteArray.readString();
        LimitedChance = byteArray.readString();
    }
}
