/*
 * Combines a nested CommonUserBrief with a boxTaked flag and two int fields, continuousLoginDays
 * and limitDays. Together they make the CommonInviteeForInvitorReward message under tags 1 to 4.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonInviteeForInvitorReward")]
  public partial class CommonInviteeForInvitorReward : global::ProtoBuf.IExtensible
  {
    public CommonInviteeForInvitorReward() {}
    
    /// <summary>
    /// userBrief is a nested message that stays null if tag 1 is missing, so code that reads it
    /// needs a null check. A null value writes nothing.
    /// </summary>
    private CommonUserBrief _userBrief = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userBrief", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUserBrief userBrief
    {
      get { return _userBrief; }
      set { _userBrief = value; }
    }
    private bool _boxTaked = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boxTaked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool boxTaked
    {
      get { return _boxTaked; }
      set { _boxTaked = value; }
    }
    /// <summary>
    /// continuousLoginDays and limitDays travel as separate varints. The class neither compares
    /// them nor caps one at the other, so continuousLoginDays 9 with limitDays 7 is kept as sent.
    /// </summary>
    private int _continuousLoginDays = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"continuousLoginDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int continuousLoginDays
    {
      get { return _continuousLoginDays; }
      set { _continuousLoginDays = value; }
    }
    private int _limitDays = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"limitDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitDays
    {
      get { return _limitDays; }
      set { _limitDays = value; }
    }
    /// <summary>
    /// Retains fields whose tags this contract lacks, keeping them through a read followed by a
    /// write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
