/*
 * Reports a client-side error to the receiver as a string code under tag 1 and an integer
 * errorType under tag 2, both optional.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientErrorRequest")]
  public partial class ClientErrorRequest : global::ProtoBuf.IExtensible
  {
    public ClientErrorRequest() {}
    
    /// <summary>
    /// Empty by default and then omitted from the wire; any text is sent as length-prefixed UTF-8
    /// with no length limit enforced here.
    /// </summary>
    private string _code = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// A plain int rather than an enum, so any value is accepted; 0 is the default and is not sent.
    /// </summary>
    private int _errorType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"errorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int errorType
    {
      get { return _errorType; }
      set { _errorType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
