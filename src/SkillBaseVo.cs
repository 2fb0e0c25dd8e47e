/*
 * Fills a skill record from a ByteArray, mixing ints, two strings and one float, read in the order
 * the fields are declared.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SkillBaseVo : IByteVo
{
    public int Id;
    public int Type;
    public string  Name;
    public int SubType;
    public float CdTime;
    public string  Describe;
    public int Buff1;
    public int Buff2;
    
    public SkillBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Type = byteArray.readInt();
        Name = byteArray.readString();
        SubType = byteArray.readInt();
        // CdTime is the only field read with readFloat; the others use readInt or readString.
        CdTime = byteArray.readFloat();
        Describe = byteArray.readString();
        Buff1 = byteArray.readInt();
        Buff2 = byteArray.readInt();
    }
}
