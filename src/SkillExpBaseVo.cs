/*
 * Reads an int id, a name string and two ints from a ByteArray, in declared order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SkillExpBaseVo : IByteVo
{
    public int Id;
    public string  Name;
    public int SkillExp;
    public int HeroType;
    
    public SkillExpBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        Name = byteArray.readString();
        SkillExp = byteArray.readInt();
        HeroType = byteArray.readInt();
    }
}
