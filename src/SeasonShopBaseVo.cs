/*
 * Fills a season shop entry from a ByteArray: an int id, two strings, then nine ints, each read in
 * the order the fields are declared.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SeasonShopBaseVo : IByteVo
{
    public int Id;
    public string  Name;
    public string  Desc;
    public int ShowOrder;
    public int ItemType;
    public int ItemId;
    public int ItemNum;
    public int Price;
    public int Silver;
    public int LimitedBuyType;
    public int LimitedBuyTimes;
    public int Term;
    
    public SeasonShopBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Name = byteArray.readString();
        Desc = byteArray.readString();
        // After the two strings every remaining field is an int, from ShowOrder through Term, so
        // the stream must carry nine ints here.
        ShowOrder = byteArray.readInt();
        ItemType = byteArray.readInt();
        ItemId = byteArray.readInt();
        ItemNum = byteArray.readInt();
        Price = byteArray.readInt();
        Silver = byteArray.readInt();
        LimitedBuyType = byteArray.readInt();
        LimitedBuyTimes = byteArray.readInt();
        Term = byteArray.readInt();
    }
}
