/*
 * Request with a single int at tag 1, encoded as a varint by protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GxGetRequest")]
  public partial class GxGetRequest : global::ProtoBuf.IExtensible
  {
    public GxGetRequest() {}
    
    /// <summary>
    /// 0 is the default and is not sent, so a request for value 0 has an empty body; negatives take
    /// ten bytes without zigzag.
    /// </summary>
    private int _channel = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
