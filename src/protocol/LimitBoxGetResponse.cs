/*
 * Reports maxId and minExpireUnix as two optional varints; either left at 0 is omitted on the wire
 * and decodes back as 0.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitBoxGetResponse")]
  public partial class LimitBoxGetResponse : global::ProtoBuf.IExtensible
  {
    public LimitBoxGetResponse() {}
    
    private int _maxId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxId
    {
      get { return _maxId; }
      set { _maxId = value; }
    }
    /// <summary>
    /// A 64-bit field written as a varint of 7 bits per byte, so 1,000,000 takes three bytes and
    /// any negative value takes ten.
    /// </summary>
    private long _minExpireUnix = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minExpireUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long minExpireUnix
    {
      get { return _minExpireUnix; }
      set { _minExpireUnix = value; }
    }
    /// <summary>
    /// Keeps unknown-tag fields across a read and rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
