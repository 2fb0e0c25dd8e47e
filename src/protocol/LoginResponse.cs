/*
 * Describes the login reply as a protobuf-net message that bundles the player's identity, heroes,
 * skins, medals, items and a range of account and event state into one payload. Scalars with a
 * matching DefaultValue are left out while unchanged, and nested messages are left out while null.
 * Each repeated field is a readonly list that the deserializer appends into. Several members are
 * whole messages of their own, so reading this one message fills all of them in a single pass.
 * Field numbers are not contiguous, and any field the contract does not declare is retained in the
 * extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginResponse")]
  public partial class LoginResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every member starts at its declared default, so an empty stream produces isNewUser false,
    /// null nested messages, zero counters and timestamps, and empty lists.
    /// </summary>
    public LoginResponse() {}
    
    /// <summary>
    /// False is the default and is not written. A reader cannot tell an explicit false from an
    /// absent field, because both decode to false.
    /// </summary>
    private bool _isNewUser = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isNewUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isNewUser
    {
      get { return _isNewUser; }
      set { _isNewUser = value; }
    }
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Nested messages like this one are length-delimited under their field key and omitted when
    /// null. A stream without field 3 leaves this null, so code reading the response should check
    /// it.
    /// </summary>
    private CommonUser _commonUser = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"commonUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUser commonUser
    {
      get { return _commonUser; }
      set { _commonUser = value; }
    }
    private CommonArenaUser _commonArenaUser = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commonArenaUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonArenaUser commonArenaUser
    {
      get { return _commonArenaUser; }
      set { _commonArenaUser = value; }
    }
    /// <summary>
    /// Each skin is written as its own field-5 record and added to this readonly list on reading.
    /// Because there is no setter, repeated deserialization into one instance keeps the earlier
    /// entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonSkin> _commonSkinList = new global::System.Collections.Generic.List<CommonSkin>();
    [global::ProtoBuf.ProtoMember(5, Name=@"commonSkinList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonSkin> commonSkinList
    {
      get { return _commonSkinList; }
    }
  
    private readonly global::System.Collections.Generic.List<CommonHero> _commonHeroList = new global::System.Collections.Generic.List<CommonHero>();
    [global::ProtoBuf.ProtoMember(6, Name=@"commonHeroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonHero> commonHeroList
    {
      get { return _commonHeroList; }
    }
  
    private CommonMedalUser _commonMedalUser = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"commonMedalUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalUser commonMedalUser
    {
      get { return _commonMedalUser; }
      set { _commonMedalUser = value; }
    }
    /// <summary>
    /// Medals and medal pages are separate repeated fields, and nothing in this class links a page
    /// to the medals it refers to. Consistency between the two lists is left to the code that reads
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonMedal> _commonMedalList = new global::System.Collections.Generic.List<CommonMedal>();
    [global::ProtoBuf.ProtoMember(8, Name=@"commonMedalList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonMedal> commonMedalList
    {
      get { return _commonMedalList; }
    }
  
    private readonly global::System.Collections.Generic.List<CommonMedalPage> _commonMedalPageList = new global::System.Collections.Generic.List<CommonMedalPage>();
    [global::ProtoBuf.ProtoMember(9, Name=@"commonMedalPageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonMedalPage> commonMedalPageList
    {
      get { return _commonMedalPageList; }
    }
  
    private int _nameSetCount = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nameSetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nameSetCount
    {
      get { return _nameSetCount; }
      set { _nameSetCount = value; }
    }
    /// <summary>
    /// Embeds a whole NoticeGetResponse message inside the login reply; null means field 11 was
    /// absent from the stream.
    /// </summary>
    private NoticeGetResponse _noticeGetResp = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"noticeGetResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NoticeGetResponse noticeGetResp
    {
      get { return _noticeGetResp; }
      set { _noticeGetResp = value; }
    }
    /// <summary>
    /// Plain varint: a gxId of 1 costs two bytes (key 0x60 and value 0x01). Any negative value
    /// costs eleven bytes, because TwosComplement writes its sign-extended 64-bit form.
    /// </summary>
    private int _gxId = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gxId
    {
      get { return _gxId; }
      set { _gxId = value; }
    }
    private readonly global::System.Collections.Generic.List<CommonItem> _commonItemList = new global::System.Collections.Generic.List<CommonItem>();
    [global::ProtoBuf.ProtoMember(13, Name=@"commonItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> commonItemList
    {
      get { return _commonItemList; }
    }
  
    /// <summary>
    /// Numbering skips from 13 to 15. If a stream carries field 14, the serializer has no member
    /// for it and keeps it in the extension object rather than dropping it.
    /// </summary>
    private CommonFirstRecharge _commonFirstRecharge = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"commonFirstRecharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonFirstRecharge commonFirstRecharge
    {
      get { return _commonFirstRecharge; }
      set { _commonFirstRecharge = value; }
    }
    /// <summary>
    /// Reuses the CommonFriend message for this list. As with the other repeated fields, an empty
    /// list writes nothing and reads back empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonFriend> _chatBlackList = new global::System.Collections.Generic.List<CommonFriend>();
    [global::ProtoBuf.ProtoMember(16, Name=@"chatBlackList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonFriend> chatBlackList
    {
      get { return _chatBlackList; }
    }
  
    private CommonMonthCard _card = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
  
    public CommonMonthCard card
    {
      get { return _card; }
      set { _card = value; }
    }
    private CommonBattleEscape _battleEscape = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"battleEscape", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonBattleEscape battleEscape
    {
      get { return _battleEscape; }
      set { _battleEscape = value; }
    }
  
    private bool _isTestUser = default(bool);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"isTestUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isTestUser
    {
      get { return _isTestUser; }
      set { _isTestUser = value; }
    }
  
    private readonly global::System.Collections.Generic.List<CommonFeatureTime> _commonFeatureTimeList = new global::System.Collections.Generic.List<CommonFeatureTime>();
    [global::ProtoBuf.ProtoMember(20, Name=@"commonFeatureTimeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonFeatureTime> commonFeatureTimeList
    {
      get { return _commonFeatureTimeList; }
    }
  
    /// <summary>
    /// Long encoded as a varint: now = 1000 gives key bytes A8 01 (field 21 is above 15, so its key
    /// needs two bytes), then value bytes E8 07. Values are written verbatim, and this contract
    /// attaches no unit to them.
    /// </summary>
    private long _now = default(long);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"now", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long now
    {
      get { return _now; }
      set { _now = value; }
    }
    /// <summary>
    /// Like now, zero is the default and is omitted, so a reader gets 0 both for an explicit zero
    /// and for an absent field.
    /// </summary>
    private long _crystalDrawFreeUnix = default(long);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"crystalDrawFreeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long crystalDrawFreeUnix
    {
      get { return _crystalDrawFreeUnix; }
      set { _crystalDrawFreeUnix = value; }
    }
    private int _specialTaskRewardNum = default(int);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"specialTaskRewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int specialTaskRewardNum
    {
      get { return _specialTaskRewardNum; }
      set { _specialTaskRewardNum = value; }
    }
    private bool _isOldInvitee = default(bool);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"isOldInvitee", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isOldInvitee
    {
      get { return _isOldInvitee; }
      set { _isOldInvitee = value; }
    }
    private long _heroYUANStarBagCountdown = default(long);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"heroYUANStarBagCountdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long heroYUANStarBagCountdown
    {
      get { return _heroYUANStarBagCountdown; }
      set { _heroYUANStarBagCountdown = value; }
    }
    /// <summary>
    /// Repeated longs are not packed. Each element, zeros included, is preceded by the two-byte key
    /// D0 01, so three countdowns cost six key bytes plus their values.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _doubleBuffCountdownList = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(26, Name=@"doubleBuffCountdownList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> doubleBuffCountdownList
    {
      get { return _doubleBuffCountdownList; }
    }
  
    /// <summary>
    /// Field 28 follows 26 directly, so a field 27 in the stream has no member and ends up in the
    /// extension object. Entries are appended in stream order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonBattleBubble> _commonBattleBubbleList = new global::System.Collections.Generic.List<CommonBattleBubble>();
    [global::ProtoBuf.ProtoMember(28, Name=@"commonBattleBubbleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonBattleBubble> commonBattleBubbleList
    {
      get { return _commonBattleBubbleList; }
    }
  
    private long _fourHeroGiftCountdown = default(long);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"fourHeroGiftCountdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long fourHeroGiftCountdown
    {
      get { return _fourHeroGiftCountdown; }
      set { _fourHeroGiftCountdown = value; }
    }
    /// <summary>
    /// Holds a whole LimitBoxGetResponse message nested at field 30; it is null when that field was
    /// not sent.
    /// </summary>
    private LimitBoxGetResponse _limitBoxState = null;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"limitBoxState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LimitBoxGetResponse limitBoxState
    {
      get { return _limitBoxState; }
      set { _limitBoxState = value; }
    }
    /// <summary>
    /// The binary encoding depends only on field number 31, so renaming the property or its type
    /// leaves existing payloads readable.
    /// </summary>
    private CommonChemMi _commonChenMi = null;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"commonChenMi", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonChemMi commonChenMi
    {
      get { return _commonChenMi; }
      set { _commonChenMi = value; }
    }
    private int _eventNoviceActiveDay = default(int);
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"eventNoviceActiveDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int eventNoviceActiveDay
    {
      get { return _eventNoviceActiveDay; }
      set { _eventNoviceActiveDay = value; }
    }
    /// <summary>
    /// Follows the same varint rules as now, so a registerUnix of 0 is indistinguishable from an
    /// absent field.
    /// </summary>
    private long _registerUnix = default(long);
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"registerUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long registerUnix
    {
      get { return _registerUnix; }
      set { _registerUnix = value; }
    }
    /// <summary>
    /// Per-instance store for undeclared fields such as 14 or 27. It is created lazily, and only
    /// when GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
