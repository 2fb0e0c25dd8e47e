/*
 * Sends one string inviteCode, field 1, through protobuf-net, with an extension object that keeps
 * fields this class does not declare.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteCodeBindRequest")]
  public partial class InviteCodeBindRequest : global::ProtoBuf.IExtensible
  {
    public InviteCodeBindRequest() {}
    
    private string _inviteCode = "";
    /// <summary>
    /// The default is "", so an empty code is not sent and an absent field decodes as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string inviteCode
    {
      get { return _inviteCode; }
      set { _inviteCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
