/*
 * Carries a single 64-bit value, field 1, through protobuf-net serialization, and keeps any
 * unknown fields read from the wire so they are written back out.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeartbeatResponse")]
  public partial class HeartbeatResponse : global::ProtoBuf.IExtensible
  {
    public HeartbeatResponse() {}
    
    private long _now = default(long);
    /// <summary>
    /// TwosComplement writes a plain varint. Since the default is 0, a value of 0 is omitted and
    /// reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"now", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long now
    {
      get { return _now; }
      set { _now = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
