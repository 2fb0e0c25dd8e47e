/*
 * Reads an id, name, int value, string value and description from a ByteArray; each entry carries
 * both an int and a string value.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class VariableBaseVo : IByteVo
{
    public int Id;
    public string  Name;
    public int intValue;
    public string  stringValue;
    public string  Des;
    
    public VariableBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Name = byteArray.readString();
        intValue = byteArray.readInt();
        stringValue = byteArray.readString();
        Des = byteArray.readString();
    }
}
