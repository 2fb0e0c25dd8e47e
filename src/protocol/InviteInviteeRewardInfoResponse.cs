/*
 * Returns a repeated list of CommonInviteeRewardInfo, field 1, through protobuf-net, with an
 * extension slot for unknown fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteInviteeRewardInfoResponse")]
  public partial class InviteInviteeRewardInfoResponse : global::ProtoBuf.IExtensible
  {
    public InviteInviteeRewardInfoResponse() {}
    
    /// <summary>
    /// Getter only, so the same list is filled in place. Each entry is its own field-1 message, and
    /// an empty list sends nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonInviteeRewardInfo> _list = new global::System.Collections.Generic.List<CommonInviteeRewardInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonInviteeRewardInfo> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
