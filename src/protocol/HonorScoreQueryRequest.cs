/*
 * Sends one string Uid, field 1, through protobuf-net, with an extension slot for fields not
 * declared here.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HonorScoreQueryRequest")]
  public partial class HonorScoreQueryRequest : global::ProtoBuf.IExtensible
  {
    public HonorScoreQueryRequest() {}
    
    private string _Uid = "";
    /// <summary>
    /// The declared default is "", so an empty Uid is not written and an absent field reads back as
    /// "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Uid
    {
      get { return _Uid; }
      set { _Uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
