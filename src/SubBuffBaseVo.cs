/*
 * Reads two ints, two floats and two strings from a ByteArray in declared order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SubBuffBaseVo : IByteVo
{
    public int Id;
    public int BuffType;
    public ObscuredFloat Effect;
    public ObscuredFloat Time;
    public string  _Ps1;
    public string  _Ps2;
    
    public SubBuffBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        BuffType = byteArray.readInt();
        // The floats returned by readFloat are converted implicitly when stored in the
        // ObscuredFloat fields.
        Effect = byteArray.readFloat();
        Time = byteArray.readFloat();
        _Ps1 = byteArray.readString();
        _Ps2 = byteArray.readString();
    }
}
