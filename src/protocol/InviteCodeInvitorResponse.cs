/*
 * Returns a nested CommonUserBrief (field 1) and a bool boxTaked (field 2) through protobuf-net,
 * with extension storage for undeclared fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteCodeInvitorResponse")]
  public partial class InviteCodeInvitorResponse : global::ProtoBuf.IExtensible
  {
    public InviteCodeInvitorResponse() {}
    
    private CommonUserBrief _invitor = null;
    /// <summary>
    /// Null when the sender put no field 1, since null is the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invitor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUserBrief invitor
    {
      get { return _invitor; }
      set { _invitor = value; }
    }
    private bool _boxTaked = default(bool);
    /// <summary>
    /// Sent as a 0/1 varint only when true; an absent field reads as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boxTaked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool boxTaked
    {
      get { return _boxTaked; }
      set { _boxTaked = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net must store an unknown field or a caller asks for it with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
