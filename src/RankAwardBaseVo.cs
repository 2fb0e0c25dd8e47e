/*
 * Reads four ints from a ByteArray in declared order: id, season id, season item, then gold.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class RankAwardBaseVo : IByteVo
{
    public int Id;
    public int SeasonId;
    public int SeasonItem;
    public int Gold;
    
    public RankAwardBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        SeasonId = byteArray.readInt();
        SeasonItem = byteArray.readInt();
        Gold = byteArray.readInt();
    }
}
