/*
 * Reads seven ints from a ByteArray in declared order, from Id to GiftId; the record has no string
 * fields.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SignBaseVo : IByteVo
{
    public int Id;
    public int SignDay;
    public int SignType;
    public int Type;
    public int TypeId;
    public int Num;
    public int GiftId;
    
    public SignBaseVo(){
    }
    
    /// <summary>
    /// Each readInt advances the stream, so reordering these lines would swap field values.
    /// </summary>
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        SignDay = byteArray.readInt();
        SignType = byteArray.readInt();
        Type = byteArray.readInt();
        TypeId = byteArray.readInt();
        Num = byteArray.readInt();
        GiftId = byteArray.readInt();
    }
}
