/*
 * Reads an int id, the name and effect strings, then an int time, from a ByteArray in order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class ToolBaseVo : IByteVo
{
    public int Id;
    public string  Name;
    public string  Effect;
    public int Time;
    
    public ToolBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Name = byteArray.readString();
        Effect = byteArray.readString();
        Time = byteArray.readInt();
    }
}
