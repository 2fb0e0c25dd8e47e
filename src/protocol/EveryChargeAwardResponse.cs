/*
 * Response pairing a CommonUpdate (tag 1) with a nested EveryChargeInfoResponse (tag 2);
 * protobuf-net writes each as a length-delimited sub-message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EveryChargeAwardResponse")]
  public partial class EveryChargeAwardResponse : global::ProtoBuf.IExtensible
  {
    public EveryChargeAwardResponse() {}
    
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Null until set or read; when null, tag 2 is skipped on write. On read, a tag 2 arriving
    /// twice is merged into one object rather than replacing it, as protobuf merges repeated
    /// sub-message fields.
    /// </summary>
    private EveryChargeInfoResponse _info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EveryChargeInfoResponse info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
