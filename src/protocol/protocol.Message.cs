namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Message")]
  public partial class Message : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every member is optional. A field equal to its default is not written, and unknown fields
    /// survive a round trip through the extension object.
    /// </summary>
    public Message() {}
    
    /// <summary>
    /// MSG.Default is not sent, so a message without a type decodes as MSG.Default.
    /// </summary>
    private MSG _type = MSG.Default;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MSG.Default)]
    public MSG type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// request and response are separate optional fields. Nothing here stops both or neither from
    /// being set, so readers must test each for null.
    /// </summary>
    private Request _request = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Request request
    {
      get { return _request; }
      set { _request = value; }
    }
    private Response _response = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Response response
    {
      get { return _response; }
      set { _response = value; }
    }
    /// <summary>
    /// seq 0 equals the default and is not written, so a seq of 0 and a missing seq read alike.
    /// </summary>
    private int _seq = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seq
    {
      get { return _seq; }
      set { _seq = value; }
    }
    /// <summary>
    /// false is the default, so only a true value is transmitted.
    /// </summary>
    private bool _isVerify = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isVerify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isVerify
    {
      get { return _isVerify; }
      set { _isVerify = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
