/*
 * Groups a repeated list of CommonInviteTask entries with one INVITE_TASK_TYPE, under tags 1 and 2
 * of the CommonInviteeRewardInfo message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonInviteeRewardInfo")]
  public partial class CommonInviteeRewardInfo : global::ProtoBuf.IExtensible
  {
    public CommonInviteeRewardInfo() {}
    
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net appends the entries it reads.
    /// Merging into an existing object adds to whatever the list already holds. An empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonInviteTask> _list = new global::System.Collections.Generic.List<CommonInviteTask>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonInviteTask> list
    {
      get { return _list; }
    }
    
    /// <summary>
    /// INVITE_TASK_NONE is the default, so it is not written.
    /// </summary>
    private INVITE_TASK_TYPE _taskType = INVITE_TASK_TYPE.INVITE_TASK_NONE;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(INVITE_TASK_TYPE.INVITE_TASK_NONE)]
    public INVITE_TASK_TYPE taskType
    {
      get { return _taskType; }
      set { _taskType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
