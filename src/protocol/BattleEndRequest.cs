/*
 * Defines a protobuf-net message that holds one player's end-of-battle figures: outcome, rank,
 * hero, kill and assist counts, four int scores, a nested BattleRecord, team and battle types,
 * identifiers, and two repeated int lists. Each public property is bound to a wire field by its
 * ProtoMember tag, so the tag numbers define the format, not the property names or their order. An
 * optional scalar equal to its DefaultValue is left off the wire. Fields whose tags the class does
 * not declare are kept in the extension object, so they survive a read followed by a rewrite.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleEndRequest")]
  public partial class BattleEndRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Leaves every field at its initializer. protobuf-net uses this parameterless constructor to
    /// build an instance when reading, then assigns only the fields present on the wire.
    /// </summary>
    public BattleEndRequest() {}
    
    /// <summary>
    /// Bool fields without an initializer start false, which matches their
    /// DefaultValue(default(bool)). A false flag is therefore never written, and an absent one
    /// stays false.
    /// </summary>
    private bool _isWin;
    private int _myRank = default(int);
    private int _heroId = default(int);
    private int _killNum = default(int);
    private int _beKilledNum = default(int);
    private bool _isMvp;
    /// <summary>
    /// No initializer, so this starts at BATTLE_TYPE's zero value. On read, an absent field is not
    /// assigned, so it keeps whatever value a new instance starts with.
    /// </summary>
    private BATTLE_TYPE _battleType;
    private int _multiKillNum = default(int);
    private int _assistNum = default(int);
    private int _shuchu = default(int);
    private int _tuijin = default(int);
    private int _shengcun = default(int);
    private int _zhiyuan = default(int);
    /// <summary>
    /// Starts null. A null record is not written at all; a non-null one is written as a nested
    /// BattleRecord message.
    /// </summary>
    private BattleRecord _record = null;
    private TEAM_TYPE _teamType;
    private int _round = default(int);
    /// <summary>
    /// Same enum type and declared default as _battleType, but a separate wire field (tag 17), so
    /// setting one never changes the other.
    /// </summary>
    private BATTLE_TYPE _randBattleType;
    private int _syncState = default(int);
    private int _skinId = default(int);
    private int _targetArmyId = default(int);
    /// <summary>
    /// The only long in this message; it is still a varint, so a non-negative id takes 1 to 10
    /// bytes depending on its size.
    /// </summary>
    private long _battleId = default(long);
    /// <summary>
    /// Readonly and created here, so the list is never null. protobuf-net adds received elements to
    /// this existing list, so reading into an instance that already holds elements appends rather
    /// than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _armyBossUidList = new global::System.Collections.Generic.List<int>();

    private int _enemyHeroId = default(int);
    private readonly global::System.Collections.Generic.List<int> _honorScoreSubList = new global::System.Collections.Generic.List<int>();

    /// <summary>
    /// The only string field here. It starts equal to its declared wire default, so an unchanged
    /// value is not written.
    /// </summary>
    private string _honorScoreExtParam = "";
    private bool _isTripleKill = default(bool);
    private bool _isQuadraKill = default(bool);
    private bool _isPentaKill = default(bool);
    private int _teamBattlePersonNum = default(int);
    /// <summary>
    /// Created on demand through GetExtensionObject. It holds wire fields with undeclared tags,
    /// which lets them be written back out when the instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tags 1 through 29 are each used exactly once in this class. Renumbering or reusing a tag
    /// breaks compatibility with any peer that reads the same message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWin
    {
      get { return _isWin; }
      set { _isWin = value; }
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint. A rank of 3 takes one byte, but any
    /// negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int myRank
    {
      get { return _myRank; }
      set { _myRank = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killNum
    {
      get { return _killNum; }
      set { _killNum = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"beKilledNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int beKilledNum
    {
      get { return _beKilledNum; }
      set { _beKilledNum = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isMvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMvp
    {
      get { return _isMvp; }
      set { _isMvp = value; }
    }

    /// <summary>
    /// The declared wire default is BATTLE_TYPE.ALL. A value equal to ALL is omitted on write, and
    /// any other value is sent under tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"multiKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int multiKillNum
    {
      get { return _multiKillNum; }
      set { _multiKillNum = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"assistNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int assistNum
    {
      get { return _assistNum; }
      set { _assistNum = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"shuchu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shuchu
    {
      get { return _shuchu; }
      set { _shuchu = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"tuijin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tuijin
    {
      get { return _tuijin; }
      set { _tuijin = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"shengcun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shengcun
    {
      get { return _shengcun; }
      set { _shengcun = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"zhiyuan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int zhiyuan
    {
      get { return _zhiyuan; }
      set { _zhiyuan = value; }
    }

    /// <summary>
    /// DataFormat.Default on a class-typed member writes it as a length-prefixed nested message
    /// under tag 14.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleRecord record
    {
      get { return _record; }
      set { _record = value; }
    }

    /// <summary>
    /// Omitted on write while it equals TEAM_TYPE.NORMAL__. Otherwise it is sent as the enum's
    /// numeric value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
    public TEAM_TYPE teamType
    {
      get { return _teamType; }
      set { _teamType = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int round
    {
      get { return _round; }
      set { _round = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"randBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE randBattleType
    {
      get { return _randBattleType; }
      set { _randBattleType = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"syncState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int syncState
    {
      get { return _syncState; }
      set { _syncState = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skinId
    {
      get { return _skinId; }
      set { _skinId = value; }
    }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"targetArmyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetArmyId
    {
      get { return _targetArmyId; }
      set { _targetArmyId = value; }
    }

    /// <summary>
    /// Tag 21. A long is written as a varint just like the int fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }

    /// <summary>
    /// No IsRequired or DefaultValue: a repeated field has no default, and an empty list writes
    /// nothing. IsPacked is not set, so each element is written with its own tag; a list of 3 ids
    /// produces 3 tagged entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, Name=@"armyBossUidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> armyBossUidList
    {
      // Getter only, so callers fill the list with Add or Clear and cannot replace the instance.
      get { return _armyBossUidList; }
    }
  

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"enemyHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int enemyHeroId
    {
      get { return _enemyHeroId; }
      set { _enemyHeroId = value; }
    }

    /// <summary>
    /// Repeated like armyBossUidList. It is unpacked, read by appending, and never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, Name=@"honorScoreSubList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> honorScoreSubList
    {
      get { return _honorScoreSubList; }
    }
  

    /// <summary>
    /// Tag 25 is this message's only length-delimited string. A value equal to the declared default
    /// is skipped on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"honorScoreExtParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string honorScoreExtParam
    {
      get { return _honorScoreExtParam; }
      set { _honorScoreExtParam = value; }
    }

    /// <summary>
    /// Tags 26 to 28 are three independent flags. Nothing in this class stops more than one of them
    /// from being true at the same time.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"isTripleKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isTripleKill
    {
      get { return _isTripleKill; }
      set { _isTripleKill = value; }
    }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"isQuadraKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isQuadraKill
    {
      get { return _isQuadraKill; }
      set { _isQuadraKill = value; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"isPentaKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isPentaKill
    {
      get { return _isPentaKill; }
      set { _isPentaKill = value; }
    }

    /// <summary>
    /// Tag 29 is the highest tag in the message. Any new field needs a number not already used
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"teamBattlePersonNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamBattlePersonNum
    {
      get { return _teamBattlePersonNum; }
      set { _teamBattlePersonNum = value; }
    }

    /// <summary>
    /// Explicit IExtensible implementation that forwards to the library helper by ref. If no
    /// extension store exists and createIfMissing is false, the helper returns null instead of
    /// allocating one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
