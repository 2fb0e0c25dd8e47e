/*
 * Fills a skin record from a ByteArray: twelve fields read in declared order, ten ints and two
 * strings.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SkinIdBaseVo : IByteVo
{
    public int Id;
    public int HeroId;
    public string  Name;
    public int Type;
    public int Num;
    public int Num1;
    public int Quality;
    public int IsOpen;
    public string  GetWay;
    public int Pid;
    public int IncType;
    public int IncPer;
    
    public SkinIdBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        HeroId = byteArray.readInt();
        // Name sits third in the stream, between HeroId and Type.
        Name = byteArray.readString();
        Type = byteArray.readInt();
        Num = byteArray.readInt();
        Num1 = byteArray.readInt();
        Quality = byteArray.readInt();
        IsOpen = byteArray.readInt();
        // GetWay, the second string, comes after IsOpen and before the last three ints.
        GetWay = byteArray.readString();
        Pid = byteArray.readInt();
        IncType = byteArray.readInt();
        IncPer = byteArray.readInt();
    }
}
