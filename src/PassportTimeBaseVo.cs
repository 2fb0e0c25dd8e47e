/*
 * Fills an id, an end-time string and an on flag from a ByteArray, reading them in that fixed
 * order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class PassportTimeBaseVo : IByteVo
{
    public int Id;
    public string  EndTime;
    public int IsOn;
    
    public PassportTimeBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        EndTime = byteArray.readString();
        IsOn = byteArray.readInt();
    }
}
