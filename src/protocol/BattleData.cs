/*
 * Holds one player's battle-facing profile as a protobuf-net message: scalar fields, three
 * repeated lists and a nested key/value entry type, each bound to a fixed wire tag by its
 * ProtoMember attribute. Serialization goes through the public properties. A scalar whose value
 * equals its DefaultValue is left off the wire, and on reading an absent field keeps the value set
 * by its field initializer. The lists have no setter, so the serializer fills the instances the
 * class created. Fields with tags the class doesn't know are parked in the extension object, so
 * they survive a read-then-write round trip.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleData")]
  public partial class BattleData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as empty rather than null. An empty name equals the DefaultValue of tag 1 and is
    /// therefore not written, so a reader can't tell an unset name from a blank one.
    /// </summary>
    private string _name = "";
    /// <summary>
    /// Written as a plain varint: a negative value such as -1 takes ten bytes on the wire, while 0
    /// is skipped entirely.
    /// </summary>
    private long _headImage = default(long);
    private int _level = default(int);
    private double _rate = default(double);
    private int _rankId = default(int);
    private int _maxRankId = default(int);
    private int _heroId = default(int);
    private int _skinId = default(int);
    private int _proficiency = default(int);
    /// <summary>
    /// Null by default, matching DefaultValue(null) on tag 10, so no nested message is sent until
    /// one is assigned; readers must be ready to get null back.
    /// </summary>
    private MedalInfo _medalInfo = default(MedalInfo);
    private int _rankScore = default(int);
    private int _maxRankScore = default(int);
    private int _headBoxId = default(int);
    private int _vipLevel = default(int);
    /// <summary>
    /// The initializer and the DefaultValue on tag 16 both name COMMON. They must stay equal,
    /// because a value equal to DefaultValue is not written and the reader then falls back to the
    /// initializer.
    /// </summary>
    private BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
    private int _blueVipLevel = default(int);
    private bool _isBlueYearVip = default(bool);
    private int _starLevel = default(int);
    /// <summary>
    /// Readonly and created here, so the getter never returns null; when deserializing, the
    /// serializer adds elements to this list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _heroIdList = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<int> _armsSkillIdList = new global::System.Collections.Generic.List<int>();
    private int _officialId = default(int);
    /// <summary>
    /// Each entry is one key/value pair under tag 23, the same shape protobuf uses to encode a map
    /// field. Being a List, it keeps order and does not reject duplicate keys, so deduplication is
    /// up to the consumer.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleData.CommonBattleBubbleMapEntry> _commonBattleBubbleMap = new global::System.Collections.Generic.List<BattleData.CommonBattleBubbleMapEntry>();
    private int _awakeLevel = default(int);
    /// <summary>
    /// Created lazily through IExtensible.GetExtensionObject to hold fields this class doesn't
    /// recognize, and stays null until something asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long headImage
    {
      get { return _headImage; }
      set { _headImage = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double rate
    {
      get { return _rate; }
      set { _rate = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankId
    {
      get { return _rankId; }
      set { _rankId = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRankId
    {
      get { return _maxRankId; }
      set { _maxRankId = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skinId
    {
      get { return _skinId; }
      set { _skinId = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"proficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int proficiency
    {
      get { return _proficiency; }
      set { _proficiency = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"medalInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalInfo medalInfo
    {
      get { return _medalInfo; }
      set { _medalInfo = value; }
    }

    /// <summary>
    /// Tag numbering jumps from 10 to 12 here; no member uses 11. Tags, not declaration order,
    /// identify fields on the wire, so reusing 11 or renumbering any member breaks compatibility
    /// with peers built from the same schema.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankScore
    {
      get { return _rankScore; }
      set { _rankScore = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRankScore
    {
      get { return _maxRankScore; }
      set { _maxRankScore = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headBoxId
    {
      get { return _headBoxId; }
      set { _headBoxId = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
    public BLUE_VIP_TYPE blueVipType
    {
      get { return _blueVipType; }
      set { _blueVipType = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blueVipLevel
    {
      get { return _blueVipLevel; }
      set { _blueVipLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueYearVip
    {
      get { return _isBlueYearVip; }
      set { _isBlueYearVip = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starLevel
    {
      get { return _starLevel; }
      set { _starLevel = value; }
    }

    /// <summary>
    /// Non-packed repeated field: each id is written as its own tag-20 record, so an empty list
    /// adds no bytes. Because there is no setter, callers clear or fill this list in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"heroIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> heroIdList
    {
      get { return _heroIdList; }
    }

    [global::ProtoBuf.ProtoMember(21, Name=@"armsSkillIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> armsSkillIdList
    {
      get { return _armsSkillIdList; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"officialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int officialId
    {
      get { return _officialId; }
      set { _officialId = value; }
    }

    /// <summary>
    /// Entries are nested messages under tag 23. An entry whose key and value are both 0 is still
    /// written as a tag-23 record, but its body is empty because both members equal their defaults.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, Name=@"commonBattleBubbleMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleData.CommonBattleBubbleMapEntry> commonBattleBubbleMap
    {
      get { return _commonBattleBubbleMap; }
    }
  
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"awakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awakeLevel
    {
      get { return _awakeLevel; }
      set { _awakeLevel = value; }
    }

    #region ProtoBuf.IExtensible
    /// <summary>
    /// Explicit interface implementation, so it's only reachable through IExtensible. Passing
    /// createIfMissing = false returns the current store, possibly null, without allocating one.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonBattleBubbleMapEntry")]
    public partial class CommonBattleBubbleMapEntry : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Key and value both default to 0 and are omitted when 0, so an entry {key = 0, value = 5}
      /// carries only tag 2.
      /// </summary>
      private int _key = default(int);
      private int _value = default(int);
      /// <summary>
      /// Separate from the outer message's extension store, so unknown fields inside an entry are
      /// kept per entry.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int value
      {
        get { return _value; }
        set { _value = value; }
      }

      #region ProtoBuf.IExtensible
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      #endregion
    }
  }

}
