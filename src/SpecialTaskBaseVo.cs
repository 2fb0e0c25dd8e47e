/*
 * Reads three ints, then the name and intro strings, from a ByteArray in declared order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SpecialTaskBaseVo : IByteVo
{
    public int Id;
    public int TargetNum;
    public int GiftId;
    public string  Name;
    public string  Intro;
    
    public SpecialTaskBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        TargetNum = byteArray.readInt();
        GiftId = byteArray.readInt();
        Name = byteArray.readString();
        Intro = byteArray.readString();
    }
}
