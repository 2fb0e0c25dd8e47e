/*
 * Fills a picture frame record from a ByteArray by reading three ints, two strings, then one int,
 * matching the declared field order.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class PictureFrameBaseVo : IByteVo
{
    public int Id;
    public int BaseType;
    public int Type;
    public string  Name;
    public string  Des;
    public int LockId;
    
    public PictureFrameBaseVo(){
    }
    
    /// <summary>
    /// Each read advances the stream, so reading out of sequence would shift every later field.
    /// </summary>
    public void fromData(ByteArray byteArray)
    {
        Id = byteArray.readInt();
        BaseType = byteArray.readInt();
        Type = byteArray.readInt();
        Name = byteArray.readString();
        Des = byteArray.readString();
        LockId = byteArray.readInt();
    }
}
