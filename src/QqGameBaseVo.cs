/*
 * Holds no fields; fromData reads no bytes and leaves the stream position unchanged.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class QqGameBaseVo : IByteVo
{
    
    public QqGameBaseVo(){
    }
    
    public void fromData(ByteArray byteArray)
    {

    }
}
