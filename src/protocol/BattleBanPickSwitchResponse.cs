/*
 * Returns a string uid, a BAN_PICK_SWITCH_TYPE and a switchSkinId under tags 1 to 3. Unlike the
 * request, it carries no battle id or hero id.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBanPickSwitchResponse")]
  public partial class BattleBanPickSwitchResponse : global::ProtoBuf.IExtensible
  {
    public BattleBanPickSwitchResponse() {}
    
    /// <summary>
    /// Initialized to the empty string, not null, so uid on a freshly built or decoded instance
    /// needs no null check. A uid equal to the default is not written.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// The enum is written as a varint of its underlying value. WANT_BAN is skipped as the default
    /// and restored on read.
    /// </summary>
    private BAN_PICK_SWITCH_TYPE _switchType = BAN_PICK_SWITCH_TYPE.WANT_BAN;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"switchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BAN_PICK_SWITCH_TYPE.WANT_BAN)]
    public BAN_PICK_SWITCH_TYPE switchType
    {
      get { return _switchType; }
      set { _switchType = value; }
    }
    /// <summary>
    /// Defaults to 0 and is omitted at that value.
    /// </summary>
    private int _switchSkinId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"switchSkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int switchSkinId
    {
      get { return _switchSkinId; }
      set { _switchSkinId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
