/*
 * Reads four ints from a ByteArray in declared order; the stream must hold them in exactly this
 * sequence.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class RelationshipBaseVo : IByteVo
{
    public int Id;
    public int ReaType;
    public int IntiNum;
    public int ReaLimit;
    
    public RelationshipBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        ReaType = byteArray.readInt();
        IntiNum = byteArray.readInt();
        ReaLimit = byteArray.readInt();
    }
}
