/*
 * Reads an int id, an end-time string, then an int flag from a ByteArray, in that order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SeasonBaseVo : IByteVo
{
    public int Id;
    public string  EndTime;
    public int IsOn;
    
    public SeasonBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        EndTime = byteArray.readString();
        IsOn = byteArray.readInt();
    }
}
