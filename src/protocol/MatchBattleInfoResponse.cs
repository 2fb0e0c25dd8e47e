/*
 * Bundles a battle id, connection details (ip, port, wsPort, battleServerId), a list of
 * TeamBattleUser entries, battle and team type enums, and plunder-related fields into one
 * protobuf-net message under tags 1 to 14. A scalar equal to its DefaultValue is skipped when
 * writing and comes back as its initializer value when absent. The two lists are get-only and
 * filled in place by the serializer. Unrecognized tags are held in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchBattleInfoResponse")]
  public partial class MatchBattleInfoResponse : global::ProtoBuf.IExtensible
  {
    private long _battleId = default(long);
    /// <summary>
    /// Empty string, not null, when unset. The serializer raises no error for a missing tag 2, so
    /// code that connects should check for an empty ip.
    /// </summary>
    private string _ip = "";
    /// <summary>
    /// Stored as a plain int with no range check. 0 is the default and is not sent, so an absent
    /// tag 3 and an explicit 0 look the same.
    /// </summary>
    private int _port = default(int);
    /// <summary>
    /// Repeated nested messages under tag 4, kept in wire order; an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TeamBattleUser> _userlist = new global::System.Collections.Generic.List<TeamBattleUser>();
    /// <summary>
    /// battleType and randBattleType both use BATTLE_TYPE.ALL as initializer and DefaultValue. Each
    /// must stay in step with its attribute, or an omitted field would read back differently from
    /// what was set.
    /// </summary>
    private BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    private bool _IsLimit = default(bool);
    private int _battleServerId = default(int);
    private int _wsPort = default(int);
    /// <summary>
    /// NORMAL__ is both the initializer and the DefaultValue of tag 9, so a NORMAL__ team type
    /// never appears on the wire.
    /// </summary>
    private TEAM_TYPE _teamType = TEAM_TYPE.NORMAL__;
    private BATTLE_TYPE _randBattleType = BATTLE_TYPE.ALL;
    /// <summary>
    /// false is the default for tag 11 and is omitted, so only true is written.
    /// </summary>
    private bool _isBanPick = default(bool);
    private int _plunderArmyId = default(int);
    private string _plunderArmyName = "";
    /// <summary>
    /// Non-packed repeated ints under tag 14, written one record per id, so order and duplicates
    /// are preserved as received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _armyBossUidList = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip
    {
      get { return _ip; }
      set { _ip = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int port
    {
      get { return _port; }
      set { _port = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"userlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TeamBattleUser> userlist
    {
      get { return _userlist; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"IsLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsLimit
    {
      get { return _IsLimit; }
      set { _IsLimit = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleServerId
    {
      get { return _battleServerId; }
      set { _battleServerId = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"wsPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wsPort
    {
      get { return _wsPort; }
      set { _wsPort = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
    public TEAM_TYPE teamType
    {
      get { return _teamType; }
      set { _teamType = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"randBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE randBattleType
    {
      get { return _randBattleType; }
      set { _randBattleType = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isBanPick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBanPick
    {
      get { return _isBanPick; }
      set { _isBanPick = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"plunderArmyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int plunderArmyId
    {
      get { return _plunderArmyId; }
      set { _plunderArmyId = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"plunderArmyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string plunderArmyName
    {
      get { return _plunderArmyName; }
      set { _plunderArmyName = value; }
    }

    [global::ProtoBuf.ProtoMember(14, Name=@"armyBossUidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> armyBossUidList
    {
      get { return _armyBossUidList; }
    }

    #region ProtoBuf.IExtensible
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

}
