/*
 * Reads four ints, then the name and description strings, from a ByteArray; the two strings come
 * last, so every int field is read first.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class RechargeBaseVo : IByteVo
{
    public int Id;
    public int Rmb;
    public int Diam;
    public int DiamSend;
    public string  Name;
    public string  Des;
    
    public RechargeBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Rmb = byteArray.readInt();
        Diam = byteArray.readInt();
        DiamSend = byteArray.readInt();
        Name = byteArray.readString();
        Des = byteArray.readString();
    }
}
