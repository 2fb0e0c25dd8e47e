/*
 * Request carrying the client version as a string at tag 1, serialized by protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoCompetitionFinalRequest")]
  public partial class GotoCompetitionFinalRequest : global::ProtoBuf.IExtensible
  {
    public GotoCompetitionFinalRequest() {}
    
    /// <summary>
    /// Defaults to the empty string, which is not written; the value is sent as length-prefixed
    /// UTF-8 and is not checked or parsed here.
    /// </summary>
    private string _clientVersion = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clientVersion
    {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
