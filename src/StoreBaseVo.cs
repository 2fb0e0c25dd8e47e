/*
 * Fills a store entry from a ByteArray by reading seventeen fields in declared order: fifteen ints
 * and two strings.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class StoreBaseVo : IByteVo
{
    public int Id;
    public int Type;
    public int ItemType;
    public int ItemId;
    public int ItemNum;
    public int PId;
    public string  Name;
    public int Silver0;
    public int Silver1;
    public int Gold0;
    public int Gold1;
    public int Diam0;
    public int Diam1;
    public string  Desc;
    public int IsBox;
    public int LimitedBuyType;
    public int LimitedBuyTimes;
    
    public StoreBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Type = byteArray.readInt();
        ItemType = byteArray.readInt();
        ItemId = byteArray.readInt();
        ItemNum = byteArray.readInt();
        PId = byteArray.readInt();
        // Name is read after PId, so in the stream it sits between the item ints and the price
        // ints.
        Name = byteArray.readString();
        Silver0 = byteArray.readInt();
        Silver1 = byteArray.readInt();
        Gold0 = byteArray.readInt();
        Gold1 = byteArray.readInt();
        Diam0 = byteArray.readInt();
        Diam1 = byteArray.readInt();
        // Desc follows Diam1 and precedes the last three ints; moving either string read shifts
        // every later field.
        Desc = byteArray.readString();
        IsBox = byteArray.readInt();
        LimitedBuyType = byteArray.readInt();
        LimitedBuyTimes = byteArray.readInt();
    }
}
