/*
 * Returns one nested CommonUserBrief, field 1, through protobuf-net, and keeps unknown fields in
 * an extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteCodeBindResponse")]
  public partial class InviteCodeBindResponse : global::ProtoBuf.IExtensible
  {
    public InviteCodeBindResponse() {}
    
    private CommonUserBrief _invitor = null;
    /// <summary>
    /// Null is the default, so it is omitted on write while null and stays null when the reply has
    /// no field 1. Check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invitor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUserBrief invitor
    {
      get { return _invitor; }
      set { _invitor = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
