/*
 * Defines the protobuf-net message contracts for user-info requests and responses. They cover a
 * user's base profile, battle statistics with a list of per-match records, per-battle-type scores,
 * and a hero query. Each class is a plain mutable bag of properties, and the serializer reads and
 * writes it through the ProtoMember tag numbers. Members whose value equals their DefaultValue are
 * left off the wire, so a receiver falls back to its own field initializers. Unknown tags are kept
 * in a per-instance extension object, so a message can be read and written again without losing
 * them.
 */
namespace protocol
{
  /// <summary>
  /// Response message for a user's base profile, with 30 optional members tagged 1 to 30. Only the
  /// tag numbers identify fields on the wire. Renaming a property or changing the Name string keeps
  /// old data readable, but renumbering or reusing a tag breaks compatibility with peers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoBaseResponse")]
  public class UserInfoBaseResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds an empty instance through this parameterless constructor and then sets
    /// only the members present in the incoming bytes. Every absent member therefore keeps the
    /// initializer value of its backing field.
    /// </summary>
    public UserInfoBaseResponse() {}
    
    /// <summary>
    /// Starts as an empty string, so a fresh instance never exposes null here. Because DefaultValue
    /// is "", an empty uid is not written at all. The setter accepts null, and protobuf-net also
    /// skips null strings, so the receiver reads either case back as "".
    /// </summary>
    private string _uid = string.Empty;
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 field under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _level;
    /// <summary>
    /// ZigZag maps signed values to unsigned before varint encoding: 0→0, -1→1, 1→2, 3→6. Small
    /// negative levels stay one byte instead of the ten bytes a plain negative varint takes. The
    /// same format is used for every int and long member in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// A 64-bit member, still ZigZag encoded. Values near zero take a byte or two, and the full
    /// long range takes at most ten.
    /// </summary>
    private long _headImage;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long headImage
    {
      get { return _headImage; }
      set { _headImage = value; }
    }
    /// <summary>
    /// With no initializer, the field starts at the enum member whose numeric value is 0. Whether
    /// it is omitted on write depends on a comparison with OFFLINE from the DefaultValue attribute,
    /// not with that starting value.
    /// </summary>
    private protocol.ONLINE_STATUS _status;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(ONLINE_STATUS.OFFLINE)]
    public protocol.ONLINE_STATUS status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Initialized to "" rather than string.Empty. Both are the same empty string, so it behaves
    /// like the other string members: omitted when empty and read back as "" when absent.
    /// </summary>
    private string _serverName = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string serverName
    {
      get { return _serverName; }
      set { _serverName = value; }
    }
    /// <summary>
    /// Like all int members here, a zero loginNum equals its DefaultValue and is not sent. A
    /// receiver cannot tell an explicit zero from a missing field.
    /// </summary>
    private int _loginNum;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"loginNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loginNum
    {
      get { return _loginNum; }
      set { _loginNum = value; }
    }
    /// <summary>
    /// Held as a long, so values beyond the 32-bit range survive the round trip. A zero value is
    /// omitted like the others.
    /// </summary>
    private long _registerUnix;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"registerUnix", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long registerUnix
    {
      get { return _registerUnix; }
      set { _registerUnix = value; }
    }
    private int _gameTime;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gameTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gameTime
    {
      get { return _gameTime; }
      set { _gameTime = value; }
    }
    private int _heroNum;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"heroNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroNum
    {
      get { return _heroNum; }
      set { _heroNum = value; }
    }
    private int _skinNum;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"skinNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skinNum
    {
      get { return _skinNum; }
      set { _skinNum = value; }
    }
    /// <summary>
    /// Tags 13 to 15 hold the current rankId, rankScore and rankIndex. Tags 16 to 18 repeat the
    /// same trio with a max prefix. The two groups are independent members, and nothing in this
    /// class keeps them consistent.
    /// </summary>
    private int _rankId;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankId
    {
      get { return _rankId; }
      set { _rankId = value; }
    }
    private int _rankScore;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rankScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankScore
    {
      get { return _rankScore; }
      set { _rankScore = value; }
    }
    private int _rankIndex;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rankIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankIndex
    {
      get { return _rankIndex; }
      set { _rankIndex = value; }
    }
    private int _maxRankId;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"maxRankId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRankId
    {
      get { return _maxRankId; }
      set { _maxRankId = value; }
    }
    private int _maxRankScore;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"maxRankScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRankScore
    {
      get { return _maxRankScore; }
      set { _maxRankScore = value; }
    }
    private int _maxRankIndex;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"maxRankIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRankIndex
    {
      get { return _maxRankIndex; }
      set { _maxRankIndex = value; }
    }
    /// <summary>
    /// mvpNum and mvpIndex (tags 19, 20) and legendaryNum and legendaryIndex (tags 21, 22) are
    /// plain counters stored exactly as set. No ordering or range is enforced.
    /// </summary>
    private int _mvpNum;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"mvpNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mvpNum
    {
      get { return _mvpNum; }
      set { _mvpNum = value; }
    }
    private int _mvpIndex;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"mvpIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mvpIndex
    {
      get { return _mvpIndex; }
      set { _mvpIndex = value; }
    }
    private int _legendaryNum;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"legendaryNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int legendaryNum
    {
      get { return _legendaryNum; }
      set { _legendaryNum = value; }
    }
    private int _legendaryIndex;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"legendaryIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int legendaryIndex
    {
      get { return _legendaryIndex; }
      set { _legendaryIndex = value; }
    }
    private int _headBoxId;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headBoxId
    {
      get { return _headBoxId; }
      set { _headBoxId = value; }
    }
    private int _vipLevel;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue both use COMMON. A new instance therefore writes
    /// nothing for tag 25 until the value changes, and a message without tag 25 reads back as
    /// COMMON.
    /// </summary>
    private protocol.BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
    public protocol.BLUE_VIP_TYPE blueVipType
    {
      get { return _blueVipType; }
      set { _blueVipType = value; }
    }
    private int _blueVipLevel;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blueVipLevel
    {
      get { return _blueVipLevel; }
      set { _blueVipLevel = value; }
    }
    /// <summary>
    /// Bools with DataFormat.Default are varints holding 0 or 1. False matches the DefaultValue and
    /// is omitted.
    /// </summary>
    private bool _isBlueYearVip = default(bool);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueYearVip
    {
      get { return _isBlueYearVip; }
      set { _isBlueYearVip = value; }
    }
    /// <summary>
    /// armyName follows the same empty-string rules as uid. An instance with no army name adds no
    /// bytes for tag 28.
    /// </summary>
    private string _armyName = string.Empty;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"armyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string armyName
    {
      get { return _armyName; }
      set { _armyName = value; }
    }
    private int _chatBoxId;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"chatBoxId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chatBoxId
    {
      get { return _chatBoxId; }
      set { _chatBoxId = value; }
    }
    private int _supportNum;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"supportNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int supportNum
    {
      get { return _supportNum; }
      set { _supportNum = value; }
    }
    /// <summary>
    /// Storage for fields whose tags this contract does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing set, and it is then re-emitted on
    /// serialization so unknown data round-trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that delegates to protobuf-net's helper. That helper
    /// returns the existing extension, or allocates one into the field only when createIfMissing is
    /// true. Each class in this file carries its own copy of this pair.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request naming a user by uid and the battle category to report. The matching result shape is
  /// UserInfoBattleResponse.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoBattleRequest")]
  public class UserInfoBattleRequest : global::ProtoBuf.IExtensible
  {
    public UserInfoBattleRequest() {}
    
    private string _uid = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Both the initializer and the DefaultValue are ALL. A request built without setting
    /// battleType sends only the uid, and a receiver reads the missing tag 2 as ALL.
    /// </summary>
    private protocol.BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public protocol.BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Battle statistics for one user: aggregate counters under tags 1 to 14 and 16 to 18, plus a
  /// repeated list of CommonBattleRecord under tag 15.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoBattleResponse")]
  public class UserInfoBattleResponse : global::ProtoBuf.IExtensible
  {
    public UserInfoBattleResponse() {}
    
    /// <summary>
    /// shuchu, tuijin, shengcun and zhiyuan occupy tags 1 to 4 as ZigZag ints. They are stored as
    /// sent, with no derivation or bounds in this class.
    /// </summary>
    private int _shuchu;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shuchu", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shuchu
    {
      get { return _shuchu; }
      set { _shuchu = value; }
    }
    private int _tuijin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tuijin", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tuijin
    {
      get { return _tuijin; }
      set { _tuijin = value; }
    }
    private int _shengcun;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shengcun", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shengcun
    {
      get { return _shengcun; }
      set { _shengcun = value; }
    }
    private int _zhiyuan;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zhiyuan", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int zhiyuan
    {
      get { return _zhiyuan; }
      set { _zhiyuan = value; }
    }
    private int _fightNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fightNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fightNum
    {
      get { return _fightNum; }
      set { _fightNum = value; }
    }
    private int _winNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }
    /// <summary>
    /// The recently-prefixed counters are separate members from fightNum and winNum. Nothing here
    /// links the two pairs or makes the recent values a subset of the totals.
    /// </summary>
    private int _recentlyFightNum;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"recentlyFightNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int recentlyFightNum
    {
      get { return _recentlyFightNum; }
      set { _recentlyFightNum = value; }
    }
    private int _recentlyWinNum;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"recentlyWinNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int recentlyWinNum
    {
      get { return _recentlyWinNum; }
      set { _recentlyWinNum = value; }
    }
    private int _mvpNum;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mvpNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mvpNum
    {
      get { return _mvpNum; }
      set { _mvpNum = value; }
    }
    private int _loseMvpNum;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"loseMvpNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loseMvpNum
    {
      get { return _loseMvpNum; }
      set { _loseMvpNum = value; }
    }
    private int _legendaryNum;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"legendaryNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int legendaryNum
    {
      get { return _legendaryNum; }
      set { _legendaryNum = value; }
    }
    private int _noDeadNum;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"noDeadNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int noDeadNum
    {
      get { return _noDeadNum; }
      set { _noDeadNum = value; }
    }
    private int _maxMultiKillNum;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxMultiKillNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxMultiKillNum
    {
      get { return _maxMultiKillNum; }
      set { _maxMultiKillNum = value; }
    }
    private int _supportNum;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"supportNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int supportNum
    {
      get { return _supportNum; }
      set { _supportNum = value; }
    }
    /// <summary>
    /// The list is readonly and created eagerly, so list is never null and callers fill it with Add
    /// rather than assigning a new list. Deserializing into an existing instance appends to
    /// whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protocol.CommonBattleRecord> _list = new global::System.Collections.Generic.List<protocol.CommonBattleRecord>();
    /// <summary>
    /// A repeated member, so it has no IsRequired or DefaultValue. Each element goes out as its own
    /// length-prefixed nested message under tag 15, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.CommonBattleRecord> list
    {
      get { return _list; }
    }
  
    /// <summary>
    /// Tags 16 to 18 follow the list in declaration order only. protobuf-net matches fields by tag,
    /// so moving these declarations changes nothing on the wire.
    /// </summary>
    private int _tripleKillNum;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"tripleKillNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tripleKillNum
    {
      get { return _tripleKillNum; }
      set { _tripleKillNum = value; }
    }
    private int _quadraKillNum;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"quadraKillNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quadraKillNum
    {
      get { return _quadraKillNum; }
      set { _quadraKillNum = value; }
    }
    private int _pentaKillNum;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"pentaKillNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pentaKillNum
    {
      get { return _pentaKillNum; }
      set { _pentaKillNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One match entry inside UserInfoBattleResponse.list. It is the only nested message type in this
  /// file that is used as a list element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonBattleRecord")]
  public class CommonBattleRecord : global::ProtoBuf.IExtensible
  {
    public CommonBattleRecord() {}
    
    private int _heroId;
    /// <summary>
    /// Numbering starts at 3, and tags 1, 2 and 5 are not declared in this class. Bytes arriving
    /// under those tags are not mapped to any property and end up in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private int _equipSkinId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"equipSkinId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equipSkinId
    {
      get { return _equipSkinId; }
      set { _equipSkinId = value; }
    }
    private int _killNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killNum
    {
      get { return _killNum; }
      set { _killNum = value; }
    }
    private int _deadNum;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deadNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deadNum
    {
      get { return _deadNum; }
      set { _deadNum = value; }
    }
    /// <summary>
    /// A 64-bit value like registerUnix, ZigZag encoded. Zero is omitted.
    /// </summary>
    private long _battleUnix;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battleUnix", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleUnix
    {
      get { return _battleUnix; }
      set { _battleUnix = value; }
    }
    /// <summary>
    /// id sits at tag 9, after the tag order of the other members. It is an ordinary optional int,
    /// and zero is not sent.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// isWin and isMvp (tags 10, 11) are independent flags, and any combination of true and false
    /// is accepted.
    /// </summary>
    private bool _isWin = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWin
    {
      get { return _isWin; }
      set { _isWin = value; }
    }
    private bool _isMvp = default(bool);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isMvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMvp
    {
      get { return _isMvp; }
      set { _isMvp = value; }
    }
    private int _assistNum;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"assistNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int assistNum
    {
      get { return _assistNum; }
      set { _assistNum = value; }
    }
    /// <summary>
    /// The three multi-kill flags (tags 13 to 15) are not mutually exclusive in this class. Setting
    /// all three true is representable, and each false one costs no bytes.
    /// </summary>
    private bool _isTripleKill = default(bool);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"isTripleKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isTripleKill
    {
      get { return _isTripleKill; }
      set { _isTripleKill = value; }
    }
    private bool _isQuadraKill = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isQuadraKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isQuadraKill
    {
      get { return _isQuadraKill; }
      set { _isQuadraKill = value; }
    }
    private bool _isPentaKill = default(bool);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"isPentaKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isPentaKill
    {
      get { return _isPentaKill; }
      set { _isPentaKill = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying only a uid. With no explicit constructor, C# supplies the public
  /// parameterless one protobuf-net uses. An empty uid makes the whole message body empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoScoreRequest")]
  public class UserInfoScoreRequest : global::ProtoBuf.IExtensible
  {
    private string _uid = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response wrapping a readonly list of CommonInfoScore under tag 1. Repeated deserialization
  /// into the same instance appends entries, and an empty list serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoScoreResponse")]
  public class UserInfoScoreResponse : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<protocol.CommonInfoScore> _list = new global::System.Collections.Generic.List<protocol.CommonInfoScore>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protocol.CommonInfoScore> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One score line inside UserInfoScoreResponse.list, keyed by battleType, with score, index,
  /// fightNum and winNum as ZigZag ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonInfoScore")]
  public class CommonInfoScore : global::ProtoBuf.IExtensible
  {
    public CommonInfoScore() {}
    
    /// <summary>
    /// Defaults to ALL on both the field and the attribute. An entry for ALL omits tag 1, and a
    /// receiver restores ALL when the tag is missing.
    /// </summary>
    private protocol.BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public protocol.BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// index is an ordinary optional int like score. A value of 0 is not transmitted and reads back
    /// as 0.
    /// </summary>
    private int _index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _fightNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fightNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fightNum
    {
      get { return _fightNum; }
      set { _fightNum = value; }
    }
    private int _winNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying only a uid under tag 1, built the same way as UserInfoScoreRequest. It
  /// declares no constructor, so the implicit public one is used.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoHeroRequest")]
  public class UserInfoHeroRequest : global::ProtoBuf.IExtensible
  {
    private string _uid = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Same extension pattern as the other messages, so unknown tags sent with this request survive
    /// a read and re-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
