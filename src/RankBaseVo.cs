/*
 * Reads two ints, the name string, then two more ints from a ByteArray, in the order the fields
 * are declared.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class RankBaseVo : IByteVo
{
    public int Id;
    public int Num;
    public string  Name;
    public int Type;
    public int People;
    
    public RankBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Num = byteArray.readInt();
        Name = byteArray.readString();
        Type = byteArray.readInt();
        People = byteArray.readInt();
    }
}
