/*
 * Bundles a list of robot uids with three enum selectors and a bool into one protobuf-net message.
 * The list is repeated tag 1. battleType, randBattleType and teamType travel as varints of their
 * integer values at tags 2 to 4, and isBanPick sits at tag 5. Each scalar is skipped when it
 * equals its default.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLikeByRobotRequest")]
  public partial class BattleLikeByRobotRequest : global::ProtoBuf.IExtensible
  {
    public BattleLikeByRobotRequest() {}
    
    /// <summary>
    /// Each string is written as its own tag-1 entry in list order, and duplicates are kept.
    /// Decoding appends to this list, which is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _robotUidList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"robotUidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> robotUidList
    {
      get { return _robotUidList; }
    }
    
    /// <summary>
    /// ALL is both the initial value and the DefaultValue, so a request left at ALL sends nothing
    /// for tag 2 and reads back as ALL.
    /// </summary>
    private BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    /// <summary>
    /// Shares the BATTLE_TYPE type and its ALL default with battleType, but it is an independent
    /// field at tag 3.
    /// </summary>
    private BATTLE_TYPE _randBattleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"randBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE randBattleType
    {
      get { return _randBattleType; }
      set { _randBattleType = value; }
    }
    /// <summary>
    /// NORMAL__ is the default, so only other TEAM_TYPE values reach the wire.
    /// </summary>
    private TEAM_TYPE _teamType = TEAM_TYPE.NORMAL__;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
    public TEAM_TYPE teamType
    {
      get { return _teamType; }
      set { _teamType = value; }
    }
    /// <summary>
    /// Sent only when true.
    /// </summary>
    private bool _isBanPick = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isBanPick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBanPick
    {
      get { return _isBanPick; }
      set { _isBanPick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
