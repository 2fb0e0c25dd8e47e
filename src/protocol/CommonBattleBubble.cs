/*
 * A protobuf-net message with five optional fields: bool isBuy, long expireTime, and three int
 * identifiers bubbleType, bubbleId and heroId. Each member is a plain get/set over a backing field
 * whose initial value equals its declared DefaultValue. An untouched instance therefore serialises
 * with no field data at all.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonBattleBubble")]
  public partial class CommonBattleBubble : global::ProtoBuf.IExtensible
  {
    public CommonBattleBubble() {}
    
    private bool _isBuy = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBuy
    {
      get { return _isBuy; }
      set { _isBuy = value; }
    }
    /// <summary>
    /// expireTime is a 64-bit varint. A value such as 1,000,000 needs three bytes, since each byte
    /// holds seven payload bits and 1,000,000 is below 2^21. A value of 0 is omitted as the
    /// default.
    /// </summary>
    private long _expireTime = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long expireTime
    {
      get { return _expireTime; }
      set { _expireTime = value; }
    }
    private int _bubbleType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bubbleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bubbleType
    {
      get { return _bubbleType; }
      set { _bubbleType = value; }
    }
    private int _bubbleId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bubbleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bubbleId
    {
      get { return _bubbleId; }
      set { _bubbleId = value; }
    }
    /// <summary>
    /// heroId, like bubbleType and bubbleId, is an int varint. Its key at field 5 is (5 &lt;&lt; 3)
    /// | 0 = 0x28.
    /// </summary>
    private int _heroId = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    /// <summary>
    /// A lazily created extension store. It keeps unrecognised field numbers so that re-encoding
    /// writes them back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
