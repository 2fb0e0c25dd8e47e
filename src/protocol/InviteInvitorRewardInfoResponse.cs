/*
 * Returns a string inviteCode (field 1), a repeated bool list (field 2) and a repeated
 * CommonInviteeForInvitorReward list (field 3) through protobuf-net. Unknown fields go to the
 * extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteInvitorRewardInfoResponse")]
  public partial class InviteInvitorRewardInfoResponse : global::ProtoBuf.IExtensible
  {
    public InviteInvitorRewardInfoResponse() {}
    
    private string _inviteCode = "";
    /// <summary>
    /// An empty code is the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviteCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string inviteCode
    {
      get { return _inviteCode; }
      set { _inviteCode = value; }
    }
    /// <summary>
    /// The list is not packed, so each bool is its own field-2 entry: [true,false] writes two
    /// entries, holding 1 and 0. Unlike a single bool field, false items in a list are still
    /// written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<bool> _boxTakedList = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMember(2, Name=@"boxTakedList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> boxTakedList
    {
      get { return _boxTakedList; }
    }
    
    /// <summary>
    /// Each item is its own length-prefixed field-3 message. On read, items are appended to any
    /// already present, and an empty list sends nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonInviteeForInvitorReward> _inviteeInfoList = new global::System.Collections.Generic.List<CommonInviteeForInvitorReward>();
    [global::ProtoBuf.ProtoMember(3, Name=@"inviteeInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonInviteeForInvitorReward> inviteeInfoList
    {
      get { return _inviteeInfoList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
