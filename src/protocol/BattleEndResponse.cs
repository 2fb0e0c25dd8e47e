/*
 * Defines the protobuf-net message that carries the outcome of a finished battle. It includes
 * reward and score amounts, nested arena, level and update objects, lists of updated heroes, items
 * and material ids, kill-streak and MVP counts, and a few flags. As in the request type, each
 * property is tied to a wire field by its ProtoMember tag. Scalars equal to their default and null
 * nested objects are omitted, and list properties are created once and filled in place. Tags 3 and
 * 10 are not declared, so a field arriving under either number lands in the extension object
 * instead of a property.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleEndResponse")]
  public partial class BattleEndResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Parameterless constructor used when an instance is built during reading. Fields not present
    /// on the wire keep their initial values.
    /// </summary>
    public BattleEndResponse() {}
    
    /// <summary>
    /// The three nested objects start null and are written only once assigned. Readers must check
    /// for null, because an absent nested message leaves the field unassigned.
    /// </summary>
    private CommonArenaUser _arenaUser = null;
    private CommonUserLevel _userLevelUpdate = null;
    private CommonUpdate _commonUpdate = null;
    /// <summary>
    /// All int amounts from here on use TwosComplement varints. A negative amount such as -15 still
    /// round-trips, but costs ten bytes, while 15 costs one.
    /// </summary>
    private int _addExp = default(int);
    private int _addExpBySkin = default(int);
    private int _addCoin = default(int);
    private int _addCoinBySkin = default(int);
    private int _weekCoin = default(int);
    private int _addRankScore = default(int);
    private int _addMaxRankScore = default(int);
    /// <summary>
    /// Readonly list, never null. Each CommonHero is written as its own tagged nested message under
    /// tag 13, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonHero> _heroListUpdate = new global::System.Collections.Generic.List<CommonHero>();

    private int _addProficiency = default(int);
    private int _addRank = default(int);
    private int _addMaxRank = default(int);
    private int _addGoal = default(int);
    private int _addGoalRank = default(int);
    /// <summary>
    /// armyGoodList (tag 19) and actionToolList (tag 20) share the CommonItem element type but are
    /// separate wire fields. An item added to one never appears in the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonItem> _armyGoodList = new global::System.Collections.Generic.List<CommonItem>();
    private readonly global::System.Collections.Generic.List<CommonItem> _actionToolList = new global::System.Collections.Generic.List<CommonItem>();

    private int _addCoinByArmy = default(int);
    /// <summary>
    /// Same type as _commonUpdate but a separate field under tag 22, so the two nested objects are
    /// written and read independently.
    /// </summary>
    private CommonUpdate _extReward = null;
    private int _rewardNum = default(int);
    private int _minWinDuration = default(int);
    private int _addCompetitionScore = default(int);
    /// <summary>
    /// The capitalised names here are used as they stand. Only the tag number goes on the binary
    /// wire, so renaming a property does not change the encoding.
    /// </summary>
    private int _AddDevote = default(int);
    /// <summary>
    /// Repeated int list, never null. It is unpacked, so each id is written with tag 27 and
    /// appended on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _MaterialList = new global::System.Collections.Generic.List<int>();
    private int _Grade = default(int);
    /// <summary>
    /// Starts false, which matches its DefaultValue, so only a true value is sent.
    /// </summary>
    private bool _PlunderNoMoreAward = default(bool);
    private int _tripleKillNum = default(int);
    private int _quadraKillNum = default(int);
    private int _pentaKillNum = default(int);
    private int _mvpNum = default(int);
    private int _legendaryNum = default(int);
    private int _protectCardType = default(int);
    /// <summary>
    /// Holds fields with undeclared tags, including 3 and 10, so they are kept when the message is
    /// re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arenaUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonArenaUser arenaUser
    {
      get { return _arenaUser; }
      set { _arenaUser = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userLevelUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUserLevel userLevelUpdate
    {
      get { return _userLevelUpdate; }
      set { _userLevelUpdate = value; }
    }

    /// <summary>
    /// Tag 4. Tag 3 is not declared anywhere in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addExp
    {
      get { return _addExp; }
      set { _addExp = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"addExpBySkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addExpBySkin
    {
      get { return _addExpBySkin; }
      set { _addExpBySkin = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"addCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addCoin
    {
      get { return _addCoin; }
      set { _addCoin = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"addCoinBySkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addCoinBySkin
    {
      get { return _addCoinBySkin; }
      set { _addCoinBySkin = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"weekCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weekCoin
    {
      get { return _weekCoin; }
      set { _weekCoin = value; }
    }

    /// <summary>
    /// Tag 11. Tag 10 is skipped, so numbering jumps from weekCoin at 9.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"addRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addRankScore
    {
      get { return _addRankScore; }
      set { _addRankScore = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"addMaxRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addMaxRankScore
    {
      get { return _addMaxRankScore; }
      set { _addMaxRankScore = value; }
    }

    /// <summary>
    /// Getter only. Received heroes are added to the existing list, so reusing an instance for a
    /// second read keeps the first read's heroes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"heroListUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonHero> heroListUpdate
    {
      get { return _heroListUpdate; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"addProficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addProficiency
    {
      get { return _addProficiency; }
      set { _addProficiency = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"addRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addRank
    {
      get { return _addRank; }
      set { _addRank = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"addMaxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addMaxRank
    {
      get { return _addMaxRank; }
      set { _addMaxRank = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"addGoal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addGoal
    {
      get { return _addGoal; }
      set { _addGoal = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"addGoalRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addGoalRank
    {
      get { return _addGoalRank; }
      set { _addGoalRank = value; }
    }

    [global::ProtoBuf.ProtoMember(19, Name=@"armyGoodList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> armyGoodList
    {
      get { return _armyGoodList; }
    }

    [global::ProtoBuf.ProtoMember(20, Name=@"actionToolList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> actionToolList
    {
      get { return _actionToolList; }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"addCoinByArmy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addCoinByArmy
    {
      get { return _addCoinByArmy; }
      set { _addCoinByArmy = value; }
    }

    /// <summary>
    /// A null extReward is not written. When set, it is encoded as a nested CommonUpdate under tag
    /// 22.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"extReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate extReward
    {
      get { return _extReward; }
      set { _extReward = value; }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rewardNum
    {
      get { return _rewardNum; }
      set { _rewardNum = value; }
    }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"minWinDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int minWinDuration
    {
      get { return _minWinDuration; }
      set { _minWinDuration = value; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"addCompetitionScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addCompetitionScore
    {
      get { return _addCompetitionScore; }
      set { _addCompetitionScore = value; }
    }

    /// <summary>
    /// Tag 26. Like every int here, a zero value equals the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"AddDevote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AddDevote
    {
      get { return _AddDevote; }
      set { _AddDevote = value; }
    }

    /// <summary>
    /// Getter only. Callers add ids to the list; an empty list sends nothing under tag 27.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, Name=@"MaterialList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> MaterialList
    {
      get { return _MaterialList; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"Grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Grade
    {
      get { return _Grade; }
      set { _Grade = value; }
    }

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"PlunderNoMoreAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool PlunderNoMoreAward
    {
      get { return _PlunderNoMoreAward; }
      set { _PlunderNoMoreAward = value; }
    }

    /// <summary>
    /// Tags 30 to 35 are ints, unlike the request's bool kill flags, so each can carry any count,
    /// including zero, which is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"tripleKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tripleKillNum
    {
      get { return _tripleKillNum; }
      set { _tripleKillNum = value; }
    }

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"quadraKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quadraKillNum
    {
      get { return _quadraKillNum; }
      set { _quadraKillNum = value; }
    }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"pentaKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pentaKillNum
    {
      get { return _pentaKillNum; }
      set { _pentaKillNum = value; }
    }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"mvpNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mvpNum
    {
      get { return _mvpNum; }
      set { _mvpNum = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"legendaryNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int legendaryNum
    {
      get { return _legendaryNum; }
      set { _legendaryNum = value; }
    }

    /// <summary>
    /// Tag 35 is the highest tag in the message, so any new field needs an unused number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"protectCardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int protectCardType
    {
      get { return _protectCardType; }
      set { _protectCardType = value; }
    }

    /// <summary>
    /// Explicit IExtensible hook. The store is allocated only when createIfMissing is true;
    /// otherwise a missing store comes back as null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
