/*
 * Fills a weekly award record from a ByteArray: an int id, a description string, then eight ints,
 * in declared order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class WeekAwardBaseVo : IByteVo
{
    public int Id;
    public string  Desc;
    public int NeedActi;
    public int BoxAward1;
    public int Num1;
    public int BoxAward2;
    public int Num2;
    public int GoldPr;
    public int GoldMin;
    public int GoldMax;
    
    public WeekAwardBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        // Desc is the only string and is read second, before NeedActi.
        Desc = byteArray.readString();
        NeedActi = byteArray.readInt();
        BoxAward1 = byteArray.readInt();
        Num1 = byteArray.readInt();
        BoxAward2 = byteArray.readInt();
        Num2 = byteArray.readInt();
        // GoldPr, GoldMin and GoldMax are the last three ints read.
        GoldPr = byteArray.readInt();
        GoldMin = byteArray.readInt();
        GoldMax = byteArray.readInt();
    }
}
