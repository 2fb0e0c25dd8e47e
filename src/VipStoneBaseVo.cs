/*
 * Reads seven ints from a ByteArray in declared order, from Id through RewardStone.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class VipStoneBaseVo : IByteVo
{
    public int Id;
    public int VipStoneLv;
    public int NeedStone;
    public int NeedVip;
    public int Condition;
    public int Parameter;
    public int RewardStone;
    
    public VipStoneBaseVo(){
    }
    
    /// <summary>
    /// Every field is an int, so the stream must supply exactly seven readInt values in this
    /// sequence.
    /// </summary>
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        VipStoneLv = byteArray.readInt();
        NeedStone = byteArray.readInt();
        NeedVip = byteArray.readInt();
        Condition = byteArray.readInt();
        Parameter = byteArray.readInt();
        RewardStone = byteArray.readInt();
    }
}
