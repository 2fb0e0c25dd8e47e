/*
 * Sends a single bool isBlueVip under protobuf tag 1 as a request contract.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientJsonGetQQAwardRequest")]
  public partial class ClientJsonGetQQAwardRequest : global::ProtoBuf.IExtensible
  {
    public ClientJsonGetQQAwardRequest() {}
    
    /// <summary>
    /// false equals the default and is omitted, so a request with the flag off carries no tag 1;
    /// true is sent as varint 1.
    /// </summary>
    private bool _isBlueVip = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isBlueVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueVip
    {
      get { return _isBlueVip; }
      set { _isBlueVip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
