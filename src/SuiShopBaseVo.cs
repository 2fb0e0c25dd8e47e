/*
 * Holds no fields; fromData reads no bytes and leaves the stream position unchanged.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class SuiShopBaseVo : IByteVo
{
    
    public SuiShopBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {

    }
}
