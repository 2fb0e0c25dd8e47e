/*
 * Holds the login request fields, serialized by protobuf-net under tags 1 to 5: two strings, two
 * integers and a reconnect flag. Each field is optional, and any field equal to its default ("", 0
 * or false) is left out, so the receiver decodes it back as that default.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginRequest")]
  public partial class LoginRequest : global::ProtoBuf.IExtensible
  {
    public LoginRequest() {}
    
    /// <summary>
    /// Strings go as length-prefixed UTF-8; the empty-string start value means an unset ptid is not
    /// written.
    /// </summary>
    private string _ptid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ptid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ptid
    {
      get { return _ptid; }
      set { _ptid = value; }
    }
    private int _channel = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private string _platformParams = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platformParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platformParams
    {
      get { return _platformParams; }
      set { _platformParams = value; }
    }
    /// <summary>
    /// Sent as a varint, so values below 128 take one byte after the tag.
    /// </summary>
    private int _source = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int source
    {
      get { return _source; }
      set { _source = value; }
    }
    /// <summary>
    /// False is the default and is not written; true is sent as a one-byte varint.
    /// </summary>
    private bool _isReconnect = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isReconnect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isReconnect
    {
      get { return _isReconnect; }
      set { _isReconnect = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
