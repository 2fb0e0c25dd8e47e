/*
 * Sends an INVITE_TASK_TYPE (field 1) and an int taskId (field 2) through protobuf-net, and keeps
 * unknown fields in an extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteInviteeRewardTakeRequest")]
  public partial class InviteInviteeRewardTakeRequest : global::ProtoBuf.IExtensible
  {
    public InviteInviteeRewardTakeRequest() {}
    
    /// <summary>
    /// INVITE_TASK_NONE is both the start value and the declared default. It is therefore never
    /// written, and a request lacking field 1 decodes as INVITE_TASK_NONE.
    /// </summary>
    private INVITE_TASK_TYPE _taskType = INVITE_TASK_TYPE.INVITE_TASK_NONE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(INVITE_TASK_TYPE.INVITE_TASK_NONE)]
    public INVITE_TASK_TYPE taskType
    {
      get { return _taskType; }
      set { _taskType = value; }
    }
    private int _taskId = default(int);
    /// <summary>
    /// A taskId of 0 is likewise left out and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int taskId
    {
      get { return _taskId; }
      set { _taskId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
