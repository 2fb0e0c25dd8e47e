/*
 * Holds no fields; fromData reads no bytes and leaves the stream position unchanged.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class WeGameBaseVo : IByteVo
{
    
    public WeGameBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {

    }
}
