/*
 * Defines the protobuf-net wire contract for one participant's battle record, where each property
 * maps to a numbered field and scalars with a matching DefaultValue are skipped while they still
 * hold that value. Collections are getter-only properties over readonly lists: serialization reads
 * them and deserialization appends into them. Two integer tables travel as repeated nested entry
 * messages rather than dictionaries, and medal data is embedded as a nested MedalInfo message.
 * Fields the contract does not declare are kept in a per-instance extension object so they survive
 * a read-write round trip.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleUser")]
  public partial class BattleUser : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Parameterless constructor lets the serializer create an instance before filling it. Every
    /// field already holds its declared default, so a message with no fields yields SEL status,
    /// zeros, false, a null medalInfo and empty lists.
    /// </summary>
    public BattleUser() {}
    
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Status starts at SEL, and the DefaultValue attribute names the same value, so a user still
    /// in SEL is not written at all. A reader that sees no field 2 lands back on SEL, which is why
    /// the two must stay equal.
    /// </summary>
    private BATTLE_STATUS _status = BATTLE_STATUS.SEL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_STATUS.SEL)]
    public BATTLE_STATUS status
    {
      get { return _status; }
      set { _status = value; }
    }
    private int _pos = default(int);
    /// <summary>
    /// Encoded as a plain varint: pos 3 becomes key byte 0x18 (field 3 shifted left three bits,
    /// wire type 0) followed by 0x03. A negative pos such as -1 takes ten value bytes, because
    /// TwosComplement does not zigzag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _heroId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private int _skinId = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skinId
    {
      get { return _skinId; }
      set { _skinId = value; }
    }
    /// <summary>
    /// Nested message written only when non-null. After reading a stream without field 6 this stays
    /// null, so callers must check it before touching mapMedal or medalSkillIdList.
    /// </summary>
    private MedalInfo _medalInfo = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"medalInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalInfo medalInfo
    {
      get { return _medalInfo; }
      set { _medalInfo = value; }
    }
    private int _proficiency = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"proficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int proficiency
    {
      get { return _proficiency; }
      set { _proficiency = value; }
    }
    private bool _isRobot = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isRobot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isRobot
    {
      get { return _isRobot; }
      set { _isRobot = value; }
    }
    private int _tId = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tId
    {
      get { return _tId; }
      set { _tId = value; }
    }
    private int _starLevel = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starLevel
    {
      get { return _starLevel; }
      set { _starLevel = value; }
    }
    private bool _isSend = default(bool);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSend
    {
      get { return _isSend; }
      set { _isSend = value; }
    }
    /// <summary>
    /// Getter-only over a readonly list, so deserialization adds elements to this same instance;
    /// merging into a populated object appends instead of replacing. Without IsPacked, each id goes
    /// out with its own field-12 key.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _armsSkillIdList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(12, Name=@"armsSkillIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> armsSkillIdList
    {
      get { return _armsSkillIdList; }
    }
  
    private int _helpHeroId = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"helpHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int helpHeroId
    {
      get { return _helpHeroId; }
      set { _helpHeroId = value; }
    }
    /// <summary>
    /// Key/value pairs travel as repeated entry messages. The list keeps order and duplicates, and
    /// nothing here enforces unique keys or offers lookup by key.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleUser.CommonBattleBubbleMapEntry> _commonBattleBubbleMap = new global::System.Collections.Generic.List<BattleUser.CommonBattleBubbleMapEntry>();
    [global::ProtoBuf.ProtoMember(14, Name=@"commonBattleBubbleMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleUser.CommonBattleBubbleMapEntry> commonBattleBubbleMap
    {
      get { return _commonBattleBubbleMap; }
    }
  
    private int _awakeLevel = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"awakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awakeLevel
    {
      get { return _awakeLevel; }
      set { _awakeLevel = value; }
    }
    /// <summary>
    /// Holds fields whose numbers this contract does not declare. GetExtensionObject creates it
    /// only when asked with createIfMissing true; otherwise it returns whatever is stored, possibly
    /// null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonBattleBubbleMapEntry")]
    public partial class CommonBattleBubbleMapEntry : global::ProtoBuf.IExtensible
    {
      public CommonBattleBubbleMapEntry() {}
      
      /// <summary>
      /// A key or value of 0 matches its default, so it is omitted and reads back as 0. Key 5 with
      /// value 2 encodes as 08 05 10 02, which is wrapped under field 14 as 72 04 followed by those
      /// four bytes.
      /// </summary>
      private int _key = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      private int _value = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int value
      {
        get { return _value; }
        set { _value = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
}
