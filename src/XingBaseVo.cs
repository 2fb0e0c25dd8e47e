/*
 * Holds no fields; fromData reads no bytes and leaves the stream position unchanged.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class XingBaseVo : IByteVo
{
    
    public XingBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {

    }
}
