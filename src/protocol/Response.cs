/*
 * Acts as one envelope for server replies: an errcode string at field 1 and 278 optional nested
 * reply messages at fields 2 to 279. Each nested slot is a reference that stays null unless it is
 * set or read from the input. protobuf-net writes every non-null slot in ascending field order and
 * skips null ones, so a reader finds the payload by testing slots for null. Nothing in this class
 * limits how many slots are filled at once. Several classes shown earlier travel here, such as
 * RechargeResponse at field 113 and PassportInfoResponse at field 119.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Response")]
  public partial class Response : global::ProtoBuf.IExtensible
  {
    public Response() {}
    
    /// <summary>
    /// errcode is field 1 with key 0x0A. An empty errcode equals its declared default, so it adds
    /// no bytes, and a reader that finds no field 1 keeps the initial empty string rather than
    /// null. The value "ab" would go out as 0x0A 0x02 0x61 0x62.
    /// </summary>
    private string _errcode = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errcode
    {
      get { return _errcode; }
      set { _errcode = value; }
    }
    /// <summary>
    /// Nested slots use wire type 2, so field 2 has the one-byte key 0x12, followed by a length
    /// varint and then the AchievementRewardResponse bytes.
    /// </summary>
    private AchievementRewardResponse _achievementRewardResponse = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"achievementRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AchievementRewardResponse achievementRewardResponse
    {
      get { return _achievementRewardResponse; }
      set { _achievementRewardResponse = value; }
    }
    /// <summary>
    /// A null achievementListResponse is skipped on write. On read, the property is left null
    /// unless field 3, key 0x1A, appears in the input.
    /// </summary>
    private AchievementListResponse _achievementListResponse = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"achievementListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AchievementListResponse achievementListResponse
    {
      get { return _achievementListResponse; }
      set { _achievementListResponse = value; }
    }
    /// <summary>
    /// If field 4 arrives twice in one input, protobuf-net merges the second BattleSyncResponse
    /// into the instance built from the first instead of replacing it.
    /// </summary>
    private BattleSyncResponse _battleSyncResponse = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleSyncResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleSyncResponse battleSyncResponse
    {
      get { return _battleSyncResponse; }
      set { _battleSyncResponse = value; }
    }
    /// <summary>
    /// An ArmyWarehouseListResponse whose contents encode to zero bytes is still written as 0x2A
    /// 0x00, which a reader can tell apart from a null slot.
    /// </summary>
    private ArmyWarehouseListResponse _armyWarehouseListResponse = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"armyWarehouseListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyWarehouseListResponse armyWarehouseListResponse
    {
      get { return _armyWarehouseListResponse; }
      set { _armyWarehouseListResponse = value; }
    }
    /// <summary>
    /// Only the number 6 identifies this slot on the wire. Renaming the property or its Name string
    /// leaves the bytes unchanged, while renumbering it breaks compatibility with any peer that
    /// uses the current numbering.
    /// </summary>
    private ArmyWarehouseRetrieveResponse _armyWarehouseRetrieveResponse = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"armyWarehouseRetrieveResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyWarehouseRetrieveResponse armyWarehouseRetrieveResponse
    {
      get { return _armyWarehouseRetrieveResponse; }
      set { _armyWarehouseRetrieveResponse = value; }
    }
    /// <summary>
    /// The getter hands out the stored ArmyWarehouseDonateResponse itself, so changes made through
    /// it appear the next time this Response is serialized.
    /// </summary>
    private ArmyWarehouseDonateResponse _armyWarehouseDonateResponse = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"armyWarehouseDonateResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyWarehouseDonateResponse armyWarehouseDonateResponse
    {
      get { return _armyWarehouseDonateResponse; }
      set { _armyWarehouseDonateResponse = value; }
    }
    /// <summary>
    /// ChatAsynResponse travels under key 0x42. A 10-byte nested payload makes the whole entry 12
    /// bytes: the key, the length 0x0A, then the payload.
    /// </summary>
    private ChatAsynResponse _chatAsynResponse = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"chatAsynResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatAsynResponse chatAsynResponse
    {
      get { return _chatAsynResponse; }
      set { _chatAsynResponse = value; }
    }
    /// <summary>
    /// Setting armyRedSendResponse does not clear any other slot. A sender that fills two slots
    /// emits both, and a reader sees both as non-null.
    /// </summary>
    private ArmyRedSendResponse _armyRedSendResponse = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"armyRedSendResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRedSendResponse armyRedSendResponse
    {
      get { return _armyRedSendResponse; }
      set { _armyRedSendResponse = value; }
    }
    /// <summary>
    /// Field 10 maps to key 0x52. A nested payload longer than 127 bytes needs a two-byte length,
    /// for example 200 bytes as 0xC8 0x01.
    /// </summary>
    private ArmyRedBagListResponse _armyRedBagListResponse = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"armyRedBagListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRedBagListResponse armyRedBagListResponse
    {
      get { return _armyRedBagListResponse; }
      set { _armyRedBagListResponse = value; }
    }
    /// <summary>
    /// Assigning null to armySignInResponse removes the slot from the next serialization; it does
    /// not write an empty message in its place.
    /// </summary>
    private ArmySignInResponse _armySignInResponse = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"armySignInResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmySignInResponse armySignInResponse
    {
      get { return _armySignInResponse; }
      set { _armySignInResponse = value; }
    }
    /// <summary>
    /// armyChatInfoListResponse uses key 0x62. Because entries are written in ascending field
    /// order, it follows any of slots 2 to 11 that are set.
    /// </summary>
    private ArmyChatInfoListResponse _armyChatInfoListResponse = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"armyChatInfoListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyChatInfoListResponse armyChatInfoListResponse
    {
      get { return _armyChatInfoListResponse; }
      set { _armyChatInfoListResponse = value; }
    }
    /// <summary>
    /// armyTaskWeeklyAcRewardResponse sits in the one-byte key range with key 0x6A. That range ends
    /// at field 15.
    /// </summary>
    private ArmyTaskWeeklyAcRewardResponse _armyTaskWeeklyAcRewardResponse = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"armyTaskWeeklyAcRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyTaskWeeklyAcRewardResponse armyTaskWeeklyAcRewardResponse
    {
      get { return _armyTaskWeeklyAcRewardResponse; }
      set { _armyTaskWeeklyAcRewardResponse = value; }
    }
    /// <summary>
    /// Reading a message with no field 14 leaves armyTaskRewardResponse at its initializer value of
    /// null, so callers must test it before use.
    /// </summary>
    private ArmyTaskRewardResponse _armyTaskRewardResponse = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"armyTaskRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyTaskRewardResponse armyTaskRewardResponse
    {
      get { return _armyTaskRewardResponse; }
      set { _armyTaskRewardResponse = value; }
    }
    /// <summary>
    /// Field 15 is the last slot with a one-byte key, 0x7A. Every later slot spends two bytes on
    /// its key.
    /// </summary>
    private ArmyTaskListResponse _armyTaskListResponse = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"armyTaskListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyTaskListResponse armyTaskListResponse
    {
      get { return _armyTaskListResponse; }
      set { _armyTaskListResponse = value; }
    }
    /// <summary>
    /// armyInfoResponse is the first slot with a two-byte key: 16 times 8 plus 2 gives 130, which
    /// is written as 0x82 0x01.
    /// </summary>
    private ArmyInfoResponse _armyInfoResponse = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"armyInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyInfoResponse armyInfoResponse
    {
      get { return _armyInfoResponse; }
      set { _armyInfoResponse = value; }
    }
    /// <summary>
    /// The key for field 17 is 138, sent as 0x8A 0x01: the low seven bits go first with the
    /// continuation bit set, then the remaining 1.
    /// </summary>
    private ArmyListResponse _armyListResponse = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"armyListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyListResponse armyListResponse
    {
      get { return _armyListResponse; }
      set { _armyListResponse = value; }
    }
    /// <summary>
    /// armyUserListResponse at field 18 has the key bytes 0x92 0x01. A null value adds nothing to
    /// the output size.
    /// </summary>
    private ArmyUserListResponse _armyUserListResponse = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"armyUserListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyUserListResponse armyUserListResponse
    {
      get { return _armyUserListResponse; }
      set { _armyUserListResponse = value; }
    }
    /// <summary>
    /// A second ArmyJoinResponse under field 19 in the same input is merged into the first: scalar
    /// fields take the later value, and repeated fields grow.
    /// </summary>
    private ArmyJoinResponse _armyJoinResponse = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"armyJoinResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyJoinResponse armyJoinResponse
    {
      get { return _armyJoinResponse; }
      set { _armyJoinResponse = value; }
    }
    /// <summary>
    /// armyCreateResponse is keyed 0xA2 0x01. The Name string in the attribute matters only for
    /// naming in the schema, not for the binary form.
    /// </summary>
    private ArmyCreateResponse _armyCreateResponse = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"armyCreateResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyCreateResponse armyCreateResponse
    {
      get { return _armyCreateResponse; }
      set { _armyCreateResponse = value; }
    }
    /// <summary>
    /// errcode and armySearchResponse are independent fields, so one message can carry both an
    /// errcode and this payload.
    /// </summary>
    private ArmySearchResponse _armySearchResponse = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"armySearchResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmySearchResponse armySearchResponse
    {
      get { return _armySearchResponse; }
      set { _armySearchResponse = value; }
    }
    /// <summary>
    /// armyRenameResponse uses key 0xB2 0x01 followed by a length varint, so a 5-byte payload makes
    /// an 8-byte entry.
    /// </summary>
    private ArmyRenameResponse _armyRenameResponse = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"armyRenameResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRenameResponse armyRenameResponse
    {
      get { return _armyRenameResponse; }
      set { _armyRenameResponse = value; }
    }
    /// <summary>
    /// When field 23 (key 0xBA 0x01) appears, protobuf-net reads it into a fresh
    /// ArmyShopListResponse and stores it here.
    /// </summary>
    private ArmyShopListResponse _armyShopListResponse = null;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"armyShopListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyShopListResponse armyShopListResponse
    {
      get { return _armyShopListResponse; }
      set { _armyShopListResponse = value; }
    }
    /// <summary>
    /// Field 24 gives key 194, bytes 0xC2 0x01. If this number changed, armyShopRefreshResponse
    /// bytes from senders still using 24 would land in the extension object instead.
    /// </summary>
    private ArmyShopRefreshResponse _armyShopRefreshResponse = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"armyShopRefreshResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyShopRefreshResponse armyShopRefreshResponse
    {
      get { return _armyShopRefreshResponse; }
      set { _armyShopRefreshResponse = value; }
    }
    /// <summary>
    /// armyShopBuyResponse is omitted entirely while null. There is no presence flag other than the
    /// null reference itself.
    /// </summary>
    private ArmyShopBuyResponse _armyShopBuyResponse = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"armyShopBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyShopBuyResponse armyShopBuyResponse
    {
      get { return _armyShopBuyResponse; }
      set { _armyShopBuyResponse = value; }
    }
    /// <summary>
    /// armyDevoteInfoResponse at field 26 has key 0xD2 0x01. Its getter and setter hold no logic,
    /// so assigning it never validates the nested message.
    /// </summary>
    private ArmyDevoteInfoResponse _armyDevoteInfoResponse = null;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"armyDevoteInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyDevoteInfoResponse armyDevoteInfoResponse
    {
      get { return _armyDevoteInfoResponse; }
      set { _armyDevoteInfoResponse = value; }
    }
    /// <summary>
    /// Key 0xDA 0x01 marks armyDevoteRewardResponse. The nested bytes are whatever
    /// ArmyDevoteRewardResponse's own contract produces.
    /// </summary>
    private ArmyDevoteRewardResponse _armyDevoteRewardResponse = null;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"armyDevoteRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyDevoteRewardResponse armyDevoteRewardResponse
    {
      get { return _armyDevoteRewardResponse; }
      set { _armyDevoteRewardResponse = value; }
    }
    /// <summary>
    /// Setting armyDevoteSendResponse replaces the reference; this setter does not merge with or
    /// reuse the previous instance.
    /// </summary>
    private ArmyDevoteSendResponse _armyDevoteSendResponse = null;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"armyDevoteSendResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyDevoteSendResponse armyDevoteSendResponse
    {
      get { return _armyDevoteSendResponse; }
      set { _armyDevoteSendResponse = value; }
    }
    /// <summary>
    /// armyBossInfoResponse uses key 0xEA 0x01. Because it is marked optional, its absence never
    /// causes a missing-field error on read.
    /// </summary>
    private ArmyBossInfoResponse _armyBossInfoResponse = null;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"armyBossInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyBossInfoResponse armyBossInfoResponse
    {
      get { return _armyBossInfoResponse; }
      set { _armyBossInfoResponse = value; }
    }
    /// <summary>
    /// Field 30, key 0xF2 0x01, holds an ArmyBossUpgradeResponse. A reader that receives an empty
    /// nested entry gets a new instance with that type's own defaults.
    /// </summary>
    private ArmyBossUpgradeResponse _armyBossUpgradeResponse = null;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"armyBossUpgradeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyBossUpgradeResponse armyBossUpgradeResponse
    {
      get { return _armyBossUpgradeResponse; }
      set { _armyBossUpgradeResponse = value; }
    }
    /// <summary>
    /// arrowDrawInfoResponse, key 0xFA 0x01, is the last slot whose second key byte is 0x01; field
    /// 32 moves on to 0x02.
    /// </summary>
    private ArrowDrawInfoResponse _arrowDrawInfoResponse = null;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"arrowDrawInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArrowDrawInfoResponse arrowDrawInfoResponse
    {
      get { return _arrowDrawInfoResponse; }
      set { _arrowDrawInfoResponse = value; }
    }
    /// <summary>
    /// Field 32 gives key 258, bytes 0x82 0x02, for the ArrowDrawResponse slot, which stays null
    /// until assigned or read.
    /// </summary>
    private ArrowDrawResponse _arrowDrawResponse = null;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"arrowDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArrowDrawResponse arrowDrawResponse
    {
      get { return _arrowDrawResponse; }
      set { _arrowDrawResponse = value; }
    }
    /// <summary>
    /// battleEndResponse sits at key 0x8A 0x02. A 300-byte payload needs a two-byte length, 0xAC
    /// 0x02, which makes a 304-byte entry.
    /// </summary>
    private BattleEndResponse _battleEndResponse = null;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"battleEndResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleEndResponse battleEndResponse
    {
      get { return _battleEndResponse; }
      set { _battleEndResponse = value; }
    }
    /// <summary>
    /// battleBanPickSwitchResponse is independent of battleSyncResponse at field 4; each slot is
    /// written or skipped on its own null check.
    /// </summary>
    private BattleBanPickSwitchResponse _battleBanPickSwitchResponse = null;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"battleBanPickSwitchResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBanPickSwitchResponse battleBanPickSwitchResponse
    {
      get { return _battleBanPickSwitchResponse; }
      set { _battleBanPickSwitchResponse = value; }
    }
    /// <summary>
    /// Key 0x9A 0x02 introduces battleReadyStatusResponse. The field is optional, and its only
    /// default is null.
    /// </summary>
    private BattleReadyStatusResponse _battleReadyStatusResponse = null;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"battleReadyStatusResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleReadyStatusResponse battleReadyStatusResponse
    {
      get { return _battleReadyStatusResponse; }
      set { _battleReadyStatusResponse = value; }
    }
    /// <summary>
    /// battleBoxAwardResponse at field 36 has key 0xA2 0x02. When two Responses are merged, the
    /// nested messages in this slot merge too, rather than one replacing the other.
    /// </summary>
    private BattleBoxAwardResponse _battleBoxAwardResponse = null;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"battleBoxAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBoxAwardResponse battleBoxAwardResponse
    {
      get { return _battleBoxAwardResponse; }
      set { _battleBoxAwardResponse = value; }
    }
    /// <summary>
    /// BattleBoxInfoResponse uses key 0xAA 0x02. Its length prefix lets protobuf-net skip the entry
    /// when reading into a type that has no field 37.
    /// </summary>
    private BattleBoxInfoResponse _battleBoxInfoResponse = null;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"battleBoxInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBoxInfoResponse battleBoxInfoResponse
    {
      get { return _battleBoxInfoResponse; }
      set { _battleBoxInfoResponse = value; }
    }
    /// <summary>
    /// battleLikeNoticeResponse, key 0xB2 0x02, stays null in any Response built in code until it
    /// is assigned.
    /// </summary>
    private BattleLikeNoticeResponse _battleLikeNoticeResponse = null;
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"battleLikeNoticeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleLikeNoticeResponse battleLikeNoticeResponse
    {
      get { return _battleLikeNoticeResponse; }
      set { _battleLikeNoticeResponse = value; }
    }
    /// <summary>
    /// Field 39, key 0xBA 0x02: battleLoadingResponse and battleStartResponse are separate slots,
    /// and both can be filled at once.
    /// </summary>
    private BattleLoadingResponse _battleLoadingResponse = null;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"battleLoadingResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleLoadingResponse battleLoadingResponse
    {
      get { return _battleLoadingResponse; }
      set { _battleLoadingResponse = value; }
    }
    /// <summary>
    /// battleStartResponse is keyed 0xC2 0x02. Its DefaultValue of null means only a non-null
    /// reference is emitted.
    /// </summary>
    private BattleStartResponse _battleStartResponse = null;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"battleStartResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleStartResponse battleStartResponse
    {
      get { return _battleStartResponse; }
      set { _battleStartResponse = value; }
    }
    /// <summary>
    /// battleBeginResponse follows at key 0xCA 0x02 and is written after slot 40 whenever both are
    /// set.
    /// </summary>
    private BattleBeginResponse _battleBeginResponse = null;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"battleBeginResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBeginResponse battleBeginResponse
    {
      get { return _battleBeginResponse; }
      set { _battleBeginResponse = value; }
    }
    /// <summary>
    /// friendSendCoinResponse uses key 0xD2 0x02. The Friend slots here cover fields 42 to 46, and
    /// more appear from field 93 onward.
    /// </summary>
    private FriendSendCoinResponse _friendSendCoinResponse = null;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"friendSendCoinResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendSendCoinResponse friendSendCoinResponse
    {
      get { return _friendSendCoinResponse; }
      set { _friendSendCoinResponse = value; }
    }
    /// <summary>
    /// Key 0xDA 0x02 carries FriendApplyRelationResponse. A null slot costs zero bytes, and a
    /// 4-byte payload costs 7.
    /// </summary>
    private FriendApplyRelationResponse _friendApplyRelationResponse = null;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"friendApplyRelationResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendApplyRelationResponse friendApplyRelationResponse
    {
      get { return _friendApplyRelationResponse; }
      set { _friendApplyRelationResponse = value; }
    }
    /// <summary>
    /// protobuf-net creates friendDeleteRelationResponse (field 44, key 0xE2 0x02) on read only
    /// when that key appears.
    /// </summary>
    private FriendDeleteRelationResponse _friendDeleteRelationResponse = null;
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"friendDeleteRelationResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendDeleteRelationResponse friendDeleteRelationResponse
    {
      get { return _friendDeleteRelationResponse; }
      set { _friendDeleteRelationResponse = value; }
    }
    /// <summary>
    /// FriendConfirmRefuseRelationshipResponse goes under key 0xEA 0x02. Its long name has no
    /// effect on the encoded size, since only the number is sent.
    /// </summary>
    private FriendConfirmRefuseRelationshipResponse _friendConfirmRefuseRelationshipResponse = null;
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"friendConfirmRefuseRelationshipResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendConfirmRefuseRelationshipResponse friendConfirmRefuseRelationshipResponse
    {
      get { return _friendConfirmRefuseRelationshipResponse; }
      set { _friendConfirmRefuseRelationshipResponse = value; }
    }
    /// <summary>
    /// friendReplyRelationResponse uses key 0xF2 0x02. Replacing it through the setter drops the
    /// old reference from this Response.
    /// </summary>
    private FriendReplyRelationResponse _friendReplyRelationResponse = null;
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"friendReplyRelationResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendReplyRelationResponse friendReplyRelationResponse
    {
      get { return _friendReplyRelationResponse; }
      set { _friendReplyRelationResponse = value; }
    }
    /// <summary>
    /// armyPlunderRewardRestNumResponse has key 0xFA 0x02, the last two-byte key whose second byte
    /// is 0x02.
    /// </summary>
    private ArmyPlunderRewardRestNumResponse _armyPlunderRewardRestNumResponse = null;
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"armyPlunderRewardRestNumResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyPlunderRewardRestNumResponse armyPlunderRewardRestNumResponse
    {
      get { return _armyPlunderRewardRestNumResponse; }
      set { _armyPlunderRewardRestNumResponse = value; }
    }
    /// <summary>
    /// Field 48 starts the second key byte 0x03, so armyRevengeListResponse is keyed 0x82 0x03.
    /// </summary>
    private ArmyRevengeListResponse _armyRevengeListResponse = null;
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"armyRevengeListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRevengeListResponse armyRevengeListResponse
    {
      get { return _armyRevengeListResponse; }
      set { _armyRevengeListResponse = value; }
    }
    /// <summary>
    /// competitionWinNotifyResponse uses key 0x8A 0x03. Like every slot it is optional, so a
    /// Response without it still deserializes.
    /// </summary>
    private CompetitionWinNotifyResponse _competitionWinNotifyResponse = null;
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"competitionWinNotifyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionWinNotifyResponse competitionWinNotifyResponse
    {
      get { return _competitionWinNotifyResponse; }
      set { _competitionWinNotifyResponse = value; }
    }
    /// <summary>
    /// competitionRankListResponse uses key 0x92 0x03. A 10-byte payload makes a 13-byte entry: two
    /// key bytes, one length byte and the payload.
    /// </summary>
    private CompetitionRankListResponse _competitionRankListResponse = null;
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"competitionRankListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionRankListResponse competitionRankListResponse
    {
      get { return _competitionRankListResponse; }
      set { _competitionRankListResponse = value; }
    }
    /// <summary>
    /// CompetitionBattleInfoResponse, key 0x9A 0x03, is held by reference, so two Responses that
    /// share one instance see each other's edits.
    /// </summary>
    private CompetitionBattleInfoResponse _competitionBattleInfoResponse = null;
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"competitionBattleInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionBattleInfoResponse competitionBattleInfoResponse
    {
      get { return _competitionBattleInfoResponse; }
      set { _competitionBattleInfoResponse = value; }
    }
    /// <summary>
    /// receivePVEAwardResponse carries the ReceivePVEAwardResponse class shown earlier under key
    /// 0xA2 0x03. Its takeNum and commonUpdate are nested inside this single entry.
    /// </summary>
    private ReceivePVEAwardResponse _receivePVEAwardResponse = null;
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"receivePVEAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ReceivePVEAwardResponse receivePVEAwardResponse
    {
      get { return _receivePVEAwardResponse; }
      set { _receivePVEAwardResponse = value; }
    }
    /// <summary>
    /// The property pVEAwardInfoResponse keeps exactly the casing of its Name string, and callers
    /// must use that spelling. Its key is 0xAA 0x03.
    /// </summary>
    private PVEAwardInfoResponse _pVEAwardInfoResponse = null;
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"pVEAwardInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PVEAwardInfoResponse pVEAwardInfoResponse
    {
      get { return _pVEAwardInfoResponse; }
      set { _pVEAwardInfoResponse = value; }
    }
    /// <summary>
    /// teamByRefuseResponse uses key 0xB2 0x03 and stays null unless it is set in code or read from
    /// field 54.
    /// </summary>
    private TeamByRefuseResponse _teamByRefuseResponse = null;
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"teamByRefuseResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamByRefuseResponse teamByRefuseResponse
    {
      get { return _teamByRefuseResponse; }
      set { _teamByRefuseResponse = value; }
    }
    /// <summary>
    /// teamByApplyResponse has key 0xBA 0x03. A repeated field 55 in one input merges into a single
    /// instance.
    /// </summary>
    private TeamByApplyResponse _teamByApplyResponse = null;
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"teamByApplyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamByApplyResponse teamByApplyResponse
    {
      get { return _teamByApplyResponse; }
      set { _teamByApplyResponse = value; }
    }
    /// <summary>
    /// Key 0xC2 0x03 is teamCreateResponse, which is written after teamByApplyResponse when both
    /// are present.
    /// </summary>
    private TeamCreateResponse _teamCreateResponse = null;
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"teamCreateResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamCreateResponse teamCreateResponse
    {
      get { return _teamCreateResponse; }
      set { _teamCreateResponse = value; }
    }
    /// <summary>
    /// teamListResponse has key 0xCA 0x03. Its setter accepts null, which clears the slot for the
    /// next write.
    /// </summary>
    private TeamListResponse _teamListResponse = null;
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"teamListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TeamListResponse teamListResponse
    {
      get { return _teamListResponse; }
      set { _teamListResponse = value; }
    }
    /// <summary>
    /// matchBattleInfoResponse at field 58 has key 0xD2 0x03. The getter creates nothing lazily, so
    /// reading an unset slot yields null.
    /// </summary>
    private MatchBattleInfoResponse _matchBattleInfoResponse = null;
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"matchBattleInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchBattleInfoResponse matchBattleInfoResponse
    {
      get { return _matchBattleInfoResponse; }
      set { _matchBattleInfoResponse = value; }
    }
    /// <summary>
    /// The CompetitionV2 slots run from field 59 to field 65. competitionV2StatusResponse uses key
    /// 0xDA 0x03.
    /// </summary>
    private CompetitionV2StatusResponse _competitionV2StatusResponse = null;
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"competitionV2StatusResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionV2StatusResponse competitionV2StatusResponse
    {
      get { return _competitionV2StatusResponse; }
      set { _competitionV2StatusResponse = value; }
    }
    /// <summary>
    /// competitionV2AwardStatusResponse uses key 0xE2 0x03. An instance whose contents encode to
    /// zero bytes still costs three bytes: the key plus a 0x00 length.
    /// </summary>
    private CompetitionV2AwardStatusResponse _competitionV2AwardStatusResponse = null;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"competitionV2AwardStatusResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionV2AwardStatusResponse competitionV2AwardStatusResponse
    {
      get { return _competitionV2AwardStatusResponse; }
      set { _competitionV2AwardStatusResponse = value; }
    }
    /// <summary>
    /// competitionV2AwardResponse uses key 0xEA 0x03. It is a separate slot from the award status
    /// at field 60, and the two are filled independently.
    /// </summary>
    private CompetitionV2AwardResponse _competitionV2AwardResponse = null;
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"competitionV2AwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionV2AwardResponse competitionV2AwardResponse
    {
      get { return _competitionV2AwardResponse; }
      set { _competitionV2AwardResponse = value; }
    }
    /// <summary>
    /// competitionV2PlayerUpdateResponse has key 0xF2 0x03. Its length is written before its bytes,
    /// so the nested size must be known before the entry goes out.
    /// </summary>
    private CompetitionV2PlayerUpdateResponse _competitionV2PlayerUpdateResponse = null;
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"competitionV2PlayerUpdateResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionV2PlayerUpdateResponse competitionV2PlayerUpdateResponse
    {
      get { return _competitionV2PlayerUpdateResponse; }
      set { _competitionV2PlayerUpdateResponse = value; }
    }
    /// <summary>
    /// competitionV2ExitResponse has key 0xFA 0x03, the last key whose second byte is 0x03.
    /// </summary>
    private CompetitionV2ExitResponse _competitionV2ExitResponse = null;
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"competitionV2ExitResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionV2ExitResponse competitionV2ExitResponse
    {
      get { return _competitionV2ExitResponse; }
      set { _competitionV2ExitResponse = value; }
    }
    /// <summary>
    /// Field 64 moves the second key byte to 0x04, so competitionV2SignUpResponse is keyed 0x82
    /// 0x04.
    /// </summary>
    private CompetitionV2SignUpResponse _competitionV2SignUpResponse = null;
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"competitionV2SignUpResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionV2SignUpResponse competitionV2SignUpResponse
    {
      get { return _competitionV2SignUpResponse; }
      set { _competitionV2SignUpResponse = value; }
    }
    /// <summary>
    /// competitionV2SignUpInfoResponse, key 0x8A 0x04, closes the CompetitionV2 run and is optional
    /// like its neighbours.
    /// </summary>
    private CompetitionV2SignUpInfoResponse _competitionV2SignUpInfoResponse = null;
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"competitionV2SignUpInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionV2SignUpInfoResponse competitionV2SignUpInfoResponse
    {
      get { return _competitionV2SignUpInfoResponse; }
      set { _competitionV2SignUpInfoResponse = value; }
    }
    /// <summary>
    /// seasonInfoResponse uses key 0x92 0x04. A reader gets null here unless field 66 is in the
    /// input.
    /// </summary>
    private SeasonInfoResponse _seasonInfoResponse = null;
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"seasonInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SeasonInfoResponse seasonInfoResponse
    {
      get { return _seasonInfoResponse; }
      set { _seasonInfoResponse = value; }
    }
    /// <summary>
    /// seasonShopInfoResponse, key 0x9A 0x04, is filled independently of seasonShopBuyResponse at
    /// field 68.
    /// </summary>
    private SeasonShopInfoResponse _seasonShopInfoResponse = null;
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"seasonShopInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SeasonShopInfoResponse seasonShopInfoResponse
    {
      get { return _seasonShopInfoResponse; }
      set { _seasonShopInfoResponse = value; }
    }
    /// <summary>
    /// seasonShopBuyResponse is keyed 0xA2 0x04, and a null reference is skipped without error.
    /// </summary>
    private SeasonShopBuyResponse _seasonShopBuyResponse = null;
    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"seasonShopBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SeasonShopBuyResponse seasonShopBuyResponse
    {
      get { return _seasonShopBuyResponse; }
      set { _seasonShopBuyResponse = value; }
    }
    /// <summary>
    /// competitionRandHeroResponse uses key 0xAA 0x04. Although named like the Competition slots,
    /// it sits apart from them in field order.
    /// </summary>
    private CompetitionRandHeroResponse _competitionRandHeroResponse = null;
    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"competitionRandHeroResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionRandHeroResponse competitionRandHeroResponse
    {
      get { return _competitionRandHeroResponse; }
      set { _competitionRandHeroResponse = value; }
    }
    /// <summary>
    /// eventDataInfoResponse uses key 0xB2 0x04. Assigning a new instance replaces the old one
    /// rather than merging with it.
    /// </summary>
    private EventDataInfoResponse _eventDataInfoResponse = null;
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"eventDataInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDataInfoResponse eventDataInfoResponse
    {
      get { return _eventDataInfoResponse; }
      set { _eventDataInfoResponse = value; }
    }
    /// <summary>
    /// The property EventTaskTakeResponse has the same name as its type, which C# allows; the bare
    /// name resolves to the property or the type by context. Its key is 0xBA 0x04.
    /// </summary>
    private EventTaskTakeResponse _EventTaskTakeResponse = null;
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"EventTaskTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventTaskTakeResponse EventTaskTakeResponse
    {
      get { return _EventTaskTakeResponse; }
      set { _EventTaskTakeResponse = value; }
    }
    /// <summary>
    /// eventDrawResponse, key 0xC2 0x04, is named in lower case, unlike its neighbours at fields 71
    /// and 73.
    /// </summary>
    private EventDrawResponse _eventDrawResponse = null;
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"eventDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDrawResponse eventDrawResponse
    {
      get { return _eventDrawResponse; }
      set { _eventDrawResponse = value; }
    }
    /// <summary>
    /// EventNoticeLogResponse also shares its type's name, and its Name string keeps the capital E.
    /// Its key is 0xCA 0x04.
    /// </summary>
    private EventNoticeLogResponse _EventNoticeLogResponse = null;
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"EventNoticeLogResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventNoticeLogResponse EventNoticeLogResponse
    {
      get { return _EventNoticeLogResponse; }
      set { _EventNoticeLogResponse = value; }
    }
    /// <summary>
    /// costSurprisesInfoResponse uses key 0xD2 0x04. The length prefix lets any reader that does
    /// not map field 74 skip the entry.
    /// </summary>
    private CostSurprisesInfoResponse _costSurprisesInfoResponse = null;
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"costSurprisesInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CostSurprisesInfoResponse costSurprisesInfoResponse
    {
      get { return _costSurprisesInfoResponse; }
      set { _costSurprisesInfoResponse = value; }
    }
    /// <summary>
    /// costSurprisesAwardResponse has key 0xDA 0x04 and follows the info slot in write order.
    /// </summary>
    private CostSurprisesAwardResponse _costSurprisesAwardResponse = null;
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"costSurprisesAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CostSurprisesAwardResponse costSurprisesAwardResponse
    {
      get { return _costSurprisesAwardResponse; }
      set { _costSurprisesAwardResponse = value; }
    }
    /// <summary>
    /// loginResponse is field 76 with key 0xE2 0x04. It is an ordinary optional slot that gets no
    /// special handling in this class.
    /// </summary>
    private LoginResponse _loginResponse = null;
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"loginResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LoginResponse loginResponse
    {
      get { return _loginResponse; }
      set { _loginResponse = value; }
    }
    /// <summary>
    /// chatListResponse uses key 0xEA 0x04. Assigning it does not touch chatAsynResponse at field
    /// 8.
    /// </summary>
    private ChatListResponse _chatListResponse = null;
    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"chatListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatListResponse chatListResponse
    {
      get { return _chatListResponse; }
      set { _chatListResponse = value; }
    }
    /// <summary>
    /// chatPrivateRecentListResponse has key 0xF2 0x04. A zero-length nested entry still yields a
    /// non-null instance here.
    /// </summary>
    private ChatPrivateRecentListResponse _chatPrivateRecentListResponse = null;
    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"chatPrivateRecentListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatPrivateRecentListResponse chatPrivateRecentListResponse
    {
      get { return _chatPrivateRecentListResponse; }
      set { _chatPrivateRecentListResponse = value; }
    }
    /// <summary>
    /// emoticonBuyResponse has key 0xFA 0x04, the last key in the group whose second byte is 0x04.
    /// </summary>
    private EmoticonBuyResponse _emoticonBuyResponse = null;
    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"emoticonBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EmoticonBuyResponse emoticonBuyResponse
    {
      get { return _emoticonBuyResponse; }
      set { _emoticonBuyResponse = value; }
    }
    /// <summary>
    /// Field 80 starts the second key byte 0x05, so chessboardDiceInfoResponse is keyed 0x82 0x05.
    /// </summary>
    private ChessboardDiceInfoResponse _chessboardDiceInfoResponse = null;
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"chessboardDiceInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChessboardDiceInfoResponse chessboardDiceInfoResponse
    {
      get { return _chessboardDiceInfoResponse; }
      set { _chessboardDiceInfoResponse = value; }
    }
    /// <summary>
    /// chessboardDiceDoResponse has key 0x8A 0x05. Only the field number decides which slot
    /// incoming bytes fill.
    /// </summary>
    private ChessboardDiceDoResponse _chessboardDiceDoResponse = null;
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"chessboardDiceDoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChessboardDiceDoResponse chessboardDiceDoResponse
    {
      get { return _chessboardDiceDoResponse; }
      set { _chessboardDiceDoResponse = value; }
    }
    /// <summary>
    /// chessboardDiceAwardResponse uses key 0x92 0x05 and is null until it is set or received.
    /// </summary>
    private ChessboardDiceAwardResponse _chessboardDiceAwardResponse = null;
    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"chessboardDiceAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChessboardDiceAwardResponse chessboardDiceAwardResponse
    {
      get { return _chessboardDiceAwardResponse; }
      set { _chessboardDiceAwardResponse = value; }
    }
    /// <summary>
    /// chipFuseConvertResponse has key 0x9A 0x05. The three ChipFuse slots at fields 83 to 85 are
    /// filled independently.
    /// </summary>
    private ChipFuseConvertResponse _chipFuseConvertResponse = null;
    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"chipFuseConvertResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChipFuseConvertResponse chipFuseConvertResponse
    {
      get { return _chipFuseConvertResponse; }
      set { _chipFuseConvertResponse = value; }
    }
    /// <summary>
    /// chipFuseNoticeLogResponse is keyed 0xA2 0x05. Duplicate occurrences in one input merge into
    /// one instance.
    /// </summary>
    private ChipFuseNoticeLogResponse _chipFuseNoticeLogResponse = null;
    [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"chipFuseNoticeLogResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChipFuseNoticeLogResponse chipFuseNoticeLogResponse
    {
      get { return _chipFuseNoticeLogResponse; }
      set { _chipFuseNoticeLogResponse = value; }
    }
    /// <summary>
    /// chipFuseInfoResponse, key 0xAA 0x05, is written after the convert and notice slots when
    /// those are present.
    /// </summary>
    private ChipFuseInfoResponse _chipFuseInfoResponse = null;
    [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"chipFuseInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChipFuseInfoResponse chipFuseInfoResponse
    {
      get { return _chipFuseInfoResponse; }
      set { _chipFuseInfoResponse = value; }
    }
    /// <summary>
    /// competitionBetInfoResponse uses key 0xB2 0x05. The related CompetitionBetResponse slot is
    /// far away, at field 150.
    /// </summary>
    private CompetitionBetInfoResponse _competitionBetInfoResponse = null;
    [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"competitionBetInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionBetInfoResponse competitionBetInfoResponse
    {
      get { return _competitionBetInfoResponse; }
      set { _competitionBetInfoResponse = value; }
    }
    /// <summary>
    /// crystalDrawResponse has key 0xBA 0x05. The Crystal shop slots appear later, at fields 229 to
    /// 231.
    /// </summary>
    private CrystalDrawResponse _crystalDrawResponse = null;
    [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"crystalDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CrystalDrawResponse crystalDrawResponse
    {
      get { return _crystalDrawResponse; }
      set { _crystalDrawResponse = value; }
    }
    /// <summary>
    /// everyChargeInfoResponse uses key 0xC2 0x05. Setting it to null leaves it out of the next
    /// write.
    /// </summary>
    private EveryChargeInfoResponse _everyChargeInfoResponse = null;
    [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"everyChargeInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EveryChargeInfoResponse everyChargeInfoResponse
    {
      get { return _everyChargeInfoResponse; }
      set { _everyChargeInfoResponse = value; }
    }
    /// <summary>
    /// everyChargeAwardResponse has key 0xCA 0x05. It pairs by name with the info slot above but is
    /// encoded separately.
    /// </summary>
    private EveryChargeAwardResponse _everyChargeAwardResponse = null;
    [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"everyChargeAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EveryChargeAwardResponse everyChargeAwardResponse
    {
      get { return _everyChargeAwardResponse; }
      set { _everyChargeAwardResponse = value; }
    }
    /// <summary>
    /// easyConvertResponse is keyed 0xD2 0x05. If field 90 is absent on read, this property is
    /// null.
    /// </summary>
    private EasyConvertResponse _easyConvertResponse = null;
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"easyConvertResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EasyConvertResponse easyConvertResponse
    {
      get { return _easyConvertResponse; }
      set { _easyConvertResponse = value; }
    }
    /// <summary>
    /// fourHeroGiftBuyResponse has key 0xDA 0x05. A 50-byte payload makes a 53-byte entry.
    /// </summary>
    private FourHeroGiftBuyResponse _fourHeroGiftBuyResponse = null;
    [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"fourHeroGiftBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FourHeroGiftBuyResponse fourHeroGiftBuyResponse
    {
      get { return _fourHeroGiftBuyResponse; }
      set { _fourHeroGiftBuyResponse = value; }
    }
    /// <summary>
    /// fourHeroGiftNotifyResponse uses key 0xE2 0x05, and nothing in code links it to the buy slot
    /// at field 91.
    /// </summary>
    private FourHeroGiftNotifyResponse _fourHeroGiftNotifyResponse = null;
    [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"fourHeroGiftNotifyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FourHeroGiftNotifyResponse fourHeroGiftNotifyResponse
    {
      get { return _fourHeroGiftNotifyResponse; }
      set { _fourHeroGiftNotifyResponse = value; }
    }
    /// <summary>
    /// friendListResponse, key 0xEA 0x05, resumes the Friend slots after the gap that follows field
    /// 46.
    /// </summary>
    private FriendListResponse _friendListResponse = null;
    [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"friendListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendListResponse friendListResponse
    {
      get { return _friendListResponse; }
      set { _friendListResponse = value; }
    }
    /// <summary>
    /// recentContactListResponse uses key 0xF2 0x05. The getter returns the stored instance, not a
    /// copy.
    /// </summary>
    private RecentContactListResponse _recentContactListResponse = null;
    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"recentContactListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RecentContactListResponse recentContactListResponse
    {
      get { return _recentContactListResponse; }
      set { _recentContactListResponse = value; }
    }
    /// <summary>
    /// friendAddListResponse has key 0xFA 0x05, the last key whose second byte is 0x05.
    /// </summary>
    private FriendAddListResponse _friendAddListResponse = null;
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"friendAddListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendAddListResponse friendAddListResponse
    {
      get { return _friendAddListResponse; }
      set { _friendAddListResponse = value; }
    }
    /// <summary>
    /// Field 96 gives key 770, bytes 0x82 0x06, for friendAddSearchResponse.
    /// </summary>
    private FriendAddSearchResponse _friendAddSearchResponse = null;
    [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"friendAddSearchResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendAddSearchResponse friendAddSearchResponse
    {
      get { return _friendAddSearchResponse; }
      set { _friendAddSearchResponse = value; }
    }
    /// <summary>
    /// friendApplyListResponse has key 0x8A 0x06 and stays null until it is assigned or read.
    /// </summary>
    private FriendApplyListResponse _friendApplyListResponse = null;
    [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"friendApplyListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendApplyListResponse friendApplyListResponse
    {
      get { return _friendApplyListResponse; }
      set { _friendApplyListResponse = value; }
    }
    /// <summary>
    /// friendRelationListResponse uses key 0x92 0x06. It stays null unless the input carried field
    /// 98.
    /// </summary>
    private FriendRelationListResponse _friendRelationListResponse = null;
    [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"friendRelationListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendRelationListResponse friendRelationListResponse
    {
      get { return _friendRelationListResponse; }
      set { _friendRelationListResponse = value; }
    }
    /// <summary>
    /// armyUserOnlineListResponse, key 0x9A 0x06, is the only Army slot between field 48 and field
    /// 143.
    /// </summary>
    private ArmyUserOnlineListResponse _armyUserOnlineListResponse = null;
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"armyUserOnlineListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyUserOnlineListResponse armyUserOnlineListResponse
    {
      get { return _armyUserOnlineListResponse; }
      set { _armyUserOnlineListResponse = value; }
    }
    /// <summary>
    /// gxGetResponse sits at field 100, so its key is 802, sent as 0xA2 0x06.
    /// </summary>
    private GxGetResponse _gxGetResponse = null;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"gxGetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GxGetResponse gxGetResponse
    {
      get { return _gxGetResponse; }
      set { _gxGetResponse = value; }
    }
    /// <summary>
    /// heartbeatResponse uses key 0xAA 0x06. A HeartbeatResponse whose contents encode to zero
    /// bytes is still sent, as 0xAA 0x06 0x00.
    /// </summary>
    private HeartbeatResponse _heartbeatResponse = null;
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"heartbeatResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeartbeatResponse heartbeatResponse
    {
      get { return _heartbeatResponse; }
      set { _heartbeatResponse = value; }
    }
    /// <summary>
    /// heroAwakeLevelUpResponse has key 0xB2 0x06. Its setter stores the reference as given,
    /// without copying or checking it.
    /// </summary>
    private HeroAwakeLevelUpResponse _heroAwakeLevelUpResponse = null;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"heroAwakeLevelUpResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroAwakeLevelUpResponse heroAwakeLevelUpResponse
    {
      get { return _heroAwakeLevelUpResponse; }
      set { _heroAwakeLevelUpResponse = value; }
    }
    /// <summary>
    /// clientJsonGetHeroBattleResponse uses key 0xBA 0x06. The ClientJsonGet slots are fields 103,
    /// 128, 205, 213, 214 and 275.
    /// </summary>
    private ClientJsonGetHeroBattleResponse _clientJsonGetHeroBattleResponse = null;
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"clientJsonGetHeroBattleResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClientJsonGetHeroBattleResponse clientJsonGetHeroBattleResponse
    {
      get { return _clientJsonGetHeroBattleResponse; }
      set { _clientJsonGetHeroBattleResponse = value; }
    }
    /// <summary>
    /// heroBattleRewardResponse has key 0xC2 0x06. A duplicate field 104 merges into the existing
    /// instance.
    /// </summary>
    private HeroBattleRewardResponse _heroBattleRewardResponse = null;
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"heroBattleRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroBattleRewardResponse heroBattleRewardResponse
    {
      get { return _heroBattleRewardResponse; }
      set { _heroBattleRewardResponse = value; }
    }
    /// <summary>
    /// heroBattleInfoResponse is keyed 0xCA 0x06. The hero battle rank list is a separate slot at
    /// field 206.
    /// </summary>
    private HeroBattleInfoResponse _heroBattleInfoResponse = null;
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"heroBattleInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroBattleInfoResponse heroBattleInfoResponse
    {
      get { return _heroBattleInfoResponse; }
      set { _heroBattleInfoResponse = value; }
    }
    /// <summary>
    /// springDrawInfoResponse uses key 0xD2 0x06 and is emitted only when non-null.
    /// </summary>
    private SpringDrawInfoResponse _springDrawInfoResponse = null;
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"springDrawInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SpringDrawInfoResponse springDrawInfoResponse
    {
      get { return _springDrawInfoResponse; }
      set { _springDrawInfoResponse = value; }
    }
    /// <summary>
    /// springDrawResponse has key 0xDA 0x06 and is written after the info slot when both are set.
    /// </summary>
    private SpringDrawResponse _springDrawResponse = null;
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"springDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SpringDrawResponse springDrawResponse
    {
      get { return _springDrawResponse; }
      set { _springDrawResponse = value; }
    }
    /// <summary>
    /// heroUpgradeStarQuickResponse has key 0xE2 0x06 and comes before the plain upgrade slot at
    /// field 109.
    /// </summary>
    private HeroUpgradeStarQuickResponse _heroUpgradeStarQuickResponse = null;
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"heroUpgradeStarQuickResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroUpgradeStarQuickResponse heroUpgradeStarQuickResponse
    {
      get { return _heroUpgradeStarQuickResponse; }
      set { _heroUpgradeStarQuickResponse = value; }
    }
    /// <summary>
    /// heroUpgradeStarResponse has key 0xEA 0x06. A 130-byte payload needs a two-byte length,
    /// making a 134-byte entry.
    /// </summary>
    private HeroUpgradeStarResponse _heroUpgradeStarResponse = null;
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"heroUpgradeStarResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroUpgradeStarResponse heroUpgradeStarResponse
    {
      get { return _heroUpgradeStarResponse; }
      set { _heroUpgradeStarResponse = value; }
    }
    /// <summary>
    /// limitBoxBuyResponse uses key 0xF2 0x06. The other LimitBox slots are at fields 116 and 117.
    /// </summary>
    private LimitBoxBuyResponse _limitBoxBuyResponse = null;
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"limitBoxBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LimitBoxBuyResponse limitBoxBuyResponse
    {
      get { return _limitBoxBuyResponse; }
      set { _limitBoxBuyResponse = value; }
    }
    /// <summary>
    /// noticeGetResponse is keyed 0xFA 0x06, the last key whose second byte is 0x06.
    /// </summary>
    private NoticeGetResponse _noticeGetResponse = null;
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"noticeGetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NoticeGetResponse noticeGetResponse
    {
      get { return _noticeGetResponse; }
      set { _noticeGetResponse = value; }
    }
    /// <summary>
    /// Field 112 starts the second key byte 0x07, so firstRechargeRewardResponse has key 0x82 0x07.
    /// </summary>
    private FirstRechargeRewardResponse _firstRechargeRewardResponse = null;
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"firstRechargeRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FirstRechargeRewardResponse firstRechargeRewardResponse
    {
      get { return _firstRechargeRewardResponse; }
      set { _firstRechargeRewardResponse = value; }
    }
    /// <summary>
    /// rechargeResponse carries the RechargeResponse class shown earlier under key 0x8A 0x07. All
    /// six of its fields, including a nested CommonUpdate, sit inside this one entry.
    /// </summary>
    private RechargeResponse _rechargeResponse = null;
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"rechargeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RechargeResponse rechargeResponse
    {
      get { return _rechargeResponse; }
      set { _rechargeResponse = value; }
    }
    /// <summary>
    /// battleTypeInfoResponse uses key 0x92 0x07. Renumbering it would move existing senders' bytes
    /// into the extension object.
    /// </summary>
    private BattleTypeInfoResponse _battleTypeInfoResponse = null;
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"battleTypeInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleTypeInfoResponse battleTypeInfoResponse
    {
      get { return _battleTypeInfoResponse; }
      set { _battleTypeInfoResponse = value; }
    }
    /// <summary>
    /// doubleBuffNotifyResponse has key 0x9A 0x07 and is optional, with null as its only default.
    /// </summary>
    private DoubleBuffNotifyResponse _doubleBuffNotifyResponse = null;
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"doubleBuffNotifyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DoubleBuffNotifyResponse doubleBuffNotifyResponse
    {
      get { return _doubleBuffNotifyResponse; }
      set { _doubleBuffNotifyResponse = value; }
    }
    /// <summary>
    /// limitBoxGetResponse has key 0xA2 0x07 and is independent of the buy slot at field 110.
    /// </summary>
    private LimitBoxGetResponse _limitBoxGetResponse = null;
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"limitBoxGetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LimitBoxGetResponse limitBoxGetResponse
    {
      get { return _limitBoxGetResponse; }
      set { _limitBoxGetResponse = value; }
    }
    /// <summary>
    /// limitBoxInfoResponse uses key 0xAA 0x07 and stays null unless field 117 is read.
    /// </summary>
    private LimitBoxInfoResponse _limitBoxInfoResponse = null;
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"limitBoxInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LimitBoxInfoResponse limitBoxInfoResponse
    {
      get { return _limitBoxInfoResponse; }
      set { _limitBoxInfoResponse = value; }
    }
    /// <summary>
    /// heroYUANStarBagResponse has key 0xB2 0x07. The matching buy slot is two fields later, at
    /// 120.
    /// </summary>
    private HeroYUANStarBagResponse _heroYUANStarBagResponse = null;
    [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"heroYUANStarBagResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroYUANStarBagResponse heroYUANStarBagResponse
    {
      get { return _heroYUANStarBagResponse; }
      set { _heroYUANStarBagResponse = value; }
    }
    /// <summary>
    /// passportInfoResponse carries the PassportInfoResponse class shown earlier under key 0xBA
    /// 0x07. Its zero-valued ints are omitted inside the nested bytes, which shortens the length
    /// prefix.
    /// </summary>
    private PassportInfoResponse _passportInfoResponse = null;
    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"passportInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportInfoResponse passportInfoResponse
    {
      get { return _passportInfoResponse; }
      set { _passportInfoResponse = value; }
    }
    /// <summary>
    /// heroYUANStarBagBuyResponse has key 0xC2 0x07. Filling it does not clear the bag slot at
    /// field 118.
    /// </summary>
    private HeroYUANStarBagBuyResponse _heroYUANStarBagBuyResponse = null;
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"heroYUANStarBagBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroYUANStarBagBuyResponse heroYUANStarBagBuyResponse
    {
      get { return _heroYUANStarBagBuyResponse; }
      set { _heroYUANStarBagBuyResponse = value; }
    }
    /// <summary>
    /// featureTimeNotifyResponse uses key 0xCA 0x07, and a null value contributes no bytes.
    /// </summary>
    private FeatureTimeNotifyResponse _featureTimeNotifyResponse = null;
    [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"featureTimeNotifyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FeatureTimeNotifyResponse featureTimeNotifyResponse
    {
      get { return _featureTimeNotifyResponse; }
      set { _featureTimeNotifyResponse = value; }
    }
    /// <summary>
    /// Fields 122 to 129 all carry Luck in their names. luckInfoResponse has key 0xD2 0x07.
    /// </summary>
    private LuckInfoResponse _luckInfoResponse = null;
    [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"luckInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckInfoResponse luckInfoResponse
    {
      get { return _luckInfoResponse; }
      set { _luckInfoResponse = value; }
    }
    /// <summary>
    /// luckDrawResponse has key 0xDA 0x07. The getter returns the stored reference directly.
    /// </summary>
    private LuckDrawResponse _luckDrawResponse = null;
    [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"luckDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckDrawResponse luckDrawResponse
    {
      get { return _luckDrawResponse; }
      set { _luckDrawResponse = value; }
    }
    /// <summary>
    /// luckRefreshResponse uses key 0xE2 0x07 and merges duplicate occurrences into one instance.
    /// </summary>
    private LuckRefreshResponse _luckRefreshResponse = null;
    [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"luckRefreshResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckRefreshResponse luckRefreshResponse
    {
      get { return _luckRefreshResponse; }
      set { _luckRefreshResponse = value; }
    }
    /// <summary>
    /// luckStartResponse has key 0xEA 0x07 and is null until it is assigned or read.
    /// </summary>
    private LuckStartResponse _luckStartResponse = null;
    [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"luckStartResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckStartResponse luckStartResponse
    {
      get { return _luckStartResponse; }
      set { _luckStartResponse = value; }
    }
    /// <summary>
    /// luckBaoKuDrawResponse uses key 0xF2 0x07. Only the number 126, not the property name,
    /// identifies it on the wire.
    /// </summary>
    private LuckBaoKuDrawResponse _luckBaoKuDrawResponse = null;
    [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"luckBaoKuDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckBaoKuDrawResponse luckBaoKuDrawResponse
    {
      get { return _luckBaoKuDrawResponse; }
      set { _luckBaoKuDrawResponse = value; }
    }
    /// <summary>
    /// luckItemListConfigResponse has key 0xFA 0x07, the last two-byte key whose second byte is
    /// 0x07.
    /// </summary>
    private LuckItemListConfigResponse _luckItemListConfigResponse = null;
    [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"luckItemListConfigResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckItemListConfigResponse luckItemListConfigResponse
    {
      get { return _luckItemListConfigResponse; }
      set { _luckItemListConfigResponse = value; }
    }
    /// <summary>
    /// Field 128 gives key 1026, bytes 0x82 0x08, for clientJsonGetLuckRechargeResponse.
    /// </summary>
    private ClientJsonGetLuckRechargeResponse _clientJsonGetLuckRechargeResponse = null;
    [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"clientJsonGetLuckRechargeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClientJsonGetLuckRechargeResponse clientJsonGetLuckRechargeResponse
    {
      get { return _clientJsonGetLuckRechargeResponse; }
      set { _clientJsonGetLuckRechargeResponse = value; }
    }
    /// <summary>
    /// luckRechargeRewardTakeResponse has key 0x8A 0x08 and closes the run of Luck slots.
    /// </summary>
    private LuckRechargeRewardTakeResponse _luckRechargeRewardTakeResponse = null;
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"luckRechargeRewardTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckRechargeRewardTakeResponse luckRechargeRewardTakeResponse
    {
      get { return _luckRechargeRewardTakeResponse; }
      set { _luckRechargeRewardTakeResponse = value; }
    }
    /// <summary>
    /// astrologyInfoResponse uses key 0x92 0x08. A 20-byte payload makes a 23-byte entry.
    /// </summary>
    private AstrologyInfoResponse _astrologyInfoResponse = null;
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"astrologyInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AstrologyInfoResponse astrologyInfoResponse
    {
      get { return _astrologyInfoResponse; }
      set { _astrologyInfoResponse = value; }
    }
    /// <summary>
    /// astrologyAwardResponse has key 0x9A 0x08 and is filled independently of the info slot.
    /// </summary>
    private AstrologyAwardResponse _astrologyAwardResponse = null;
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"astrologyAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AstrologyAwardResponse astrologyAwardResponse
    {
      get { return _astrologyAwardResponse; }
      set { _astrologyAwardResponse = value; }
    }
    /// <summary>
    /// astrologyExchangeResponse has key 0xA2 0x08 and is skipped while null.
    /// </summary>
    private AstrologyExchangeResponse _astrologyExchangeResponse = null;
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"astrologyExchangeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AstrologyExchangeResponse astrologyExchangeResponse
    {
      get { return _astrologyExchangeResponse; }
      set { _astrologyExchangeResponse = value; }
    }
    /// <summary>
    /// luckyDialInfoResponse uses key 0xAA 0x08 and stays null when field 133 is absent.
    /// </summary>
    private LuckyDialInfoResponse _luckyDialInfoResponse = null;
    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"luckyDialInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckyDialInfoResponse luckyDialInfoResponse
    {
      get { return _luckyDialInfoResponse; }
      set { _luckyDialInfoResponse = value; }
    }
    /// <summary>
    /// luckyDialRewardResponse has key 0xB2 0x08 and is written after the info slot when both are
    /// set.
    /// </summary>
    private LuckyDialRewardResponse _luckyDialRewardResponse = null;
    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"luckyDialRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckyDialRewardResponse luckyDialRewardResponse
    {
      get { return _luckyDialRewardResponse; }
      set { _luckyDialRewardResponse = value; }
    }
    /// <summary>
    /// actionBoxOpenResponse uses key 0xBA 0x08. Its setter stores the reference without any
    /// checks.
    /// </summary>
    private ActionBoxOpenResponse _actionBoxOpenResponse = null;
    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"actionBoxOpenResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ActionBoxOpenResponse actionBoxOpenResponse
    {
      get { return _actionBoxOpenResponse; }
      set { _actionBoxOpenResponse = value; }
    }
    /// <summary>
    /// actionBoxSlotOpenResponse has key 0xC2 0x08 and merges duplicate occurrences in one input.
    /// </summary>
    private ActionBoxSlotOpenResponse _actionBoxSlotOpenResponse = null;
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"actionBoxSlotOpenResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ActionBoxSlotOpenResponse actionBoxSlotOpenResponse
    {
      get { return _actionBoxSlotOpenResponse; }
      set { _actionBoxSlotOpenResponse = value; }
    }
    /// <summary>
    /// actionBoxPutInSlotResponse has key 0xCA 0x08. A zero-length entry still yields a non-null
    /// instance.
    /// </summary>
    private ActionBoxPutInSlotResponse _actionBoxPutInSlotResponse = null;
    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"actionBoxPutInSlotResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ActionBoxPutInSlotResponse actionBoxPutInSlotResponse
    {
      get { return _actionBoxPutInSlotResponse; }
      set { _actionBoxPutInSlotResponse = value; }
    }
    /// <summary>
    /// levelAwardResponse uses key 0xD2 0x08 and is independent of the list slot at field 139.
    /// </summary>
    private LevelAwardResponse _levelAwardResponse = null;
    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"levelAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LevelAwardResponse levelAwardResponse
    {
      get { return _levelAwardResponse; }
      set { _levelAwardResponse = value; }
    }
    /// <summary>
    /// levelAwardListResponse has key 0xDA 0x08 and is null unless it is assigned or received.
    /// </summary>
    private LevelAwardListResponse _levelAwardListResponse = null;
    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"levelAwardListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LevelAwardListResponse levelAwardListResponse
    {
      get { return _levelAwardListResponse; }
      set { _levelAwardListResponse = value; }
    }
    /// <summary>
    /// actionConditionAwardResponse has key 0xE2 0x08, and assigning null clears it from the next
    /// write.
    /// </summary>
    private ActionConditionAwardResponse _actionConditionAwardResponse = null;
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"actionConditionAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ActionConditionAwardResponse actionConditionAwardResponse
    {
      get { return _actionConditionAwardResponse; }
      set { _actionConditionAwardResponse = value; }
    }
    /// <summary>
    /// actionConditionListResponse uses key 0xEA 0x08 and is written after the award slot at field
    /// 140.
    /// </summary>
    private ActionConditionListResponse _actionConditionListResponse = null;
    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"actionConditionListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ActionConditionListResponse actionConditionListResponse
    {
      get { return _actionConditionListResponse; }
      set { _actionConditionListResponse = value; }
    }
    /// <summary>
    /// limitActionListResponse has key 0xF2 0x08. Only a non-null value is emitted.
    /// </summary>
    private LimitActionListResponse _limitActionListResponse = null;
    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"limitActionListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LimitActionListResponse limitActionListResponse
    {
      get { return _limitActionListResponse; }
      set { _limitActionListResponse = value; }
    }
    /// <summary>
    /// armyRequestInfoResponse has key 0xFA 0x08, the last key whose second byte is 0x08.
    /// </summary>
    private ArmyRequestInfoResponse _armyRequestInfoResponse = null;
    [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"armyRequestInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRequestInfoResponse armyRequestInfoResponse
    {
      get { return _armyRequestInfoResponse; }
      set { _armyRequestInfoResponse = value; }
    }
    /// <summary>
    /// Field 144 starts the second key byte 0x09, so armyRequestHelpResponse is keyed 0x82 0x09.
    /// </summary>
    private ArmyRequestHelpResponse _armyRequestHelpResponse = null;
    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"armyRequestHelpResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRequestHelpResponse armyRequestHelpResponse
    {
      get { return _armyRequestHelpResponse; }
      set { _armyRequestHelpResponse = value; }
    }
    /// <summary>
    /// armyRedInfoResponse has key 0x8A 0x09. The related red send and bag list slots are at fields
    /// 9 and 10.
    /// </summary>
    private ArmyRedInfoResponse _armyRedInfoResponse = null;
    [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"armyRedInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRedInfoResponse armyRedInfoResponse
    {
      get { return _armyRedInfoResponse; }
      set { _armyRedInfoResponse = value; }
    }
    /// <summary>
    /// armyRedGetResponse uses key 0x92 0x09 and stays null unless field 146 is read.
    /// </summary>
    private ArmyRedGetResponse _armyRedGetResponse = null;
    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"armyRedGetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRedGetResponse armyRedGetResponse
    {
      get { return _armyRedGetResponse; }
      set { _armyRedGetResponse = value; }
    }
    /// <summary>
    /// mailRewardResponse has key 0x9A 0x09 and is filled independently of the other Mail slots.
    /// </summary>
    private MailRewardResponse _mailRewardResponse = null;
    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"mailRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MailRewardResponse mailRewardResponse
    {
      get { return _mailRewardResponse; }
      set { _mailRewardResponse = value; }
    }
    /// <summary>
    /// mailDelResponse has key 0xA2 0x09, and a duplicate field 148 merges into one instance.
    /// </summary>
    private MailDelResponse _mailDelResponse = null;
    [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"mailDelResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MailDelResponse mailDelResponse
    {
      get { return _mailDelResponse; }
      set { _mailDelResponse = value; }
    }
    /// <summary>
    /// mailListResponse uses key 0xAA 0x09. A payload of 1000 bytes takes a two-byte length, 0xE8
    /// 0x07.
    /// </summary>
    private MailListResponse _mailListResponse = null;
    [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"mailListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MailListResponse mailListResponse
    {
      get { return _mailListResponse; }
      set { _mailListResponse = value; }
    }
    /// <summary>
    /// CompetitionBetResponse shares its type's name, and its Name string keeps the capital C. Its
    /// key is 0xB2 0x09.
    /// </summary>
    private CompetitionBetResponse _CompetitionBetResponse = null;
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"CompetitionBetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionBetResponse CompetitionBetResponse
    {
      get { return _CompetitionBetResponse; }
      set { _CompetitionBetResponse = value; }
    }
    /// <summary>
    /// competitionMatchMapResponse has key 0xBA 0x09 and is optional, with null as its default.
    /// </summary>
    private CompetitionMatchMapResponse _competitionMatchMapResponse = null;
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"competitionMatchMapResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionMatchMapResponse competitionMatchMapResponse
    {
      get { return _competitionMatchMapResponse; }
      set { _competitionMatchMapResponse = value; }
    }
    /// <summary>
    /// rankListResponse uses key 0xC2 0x09. Other rank list slots appear at fields 50, 206, 207 and
    /// 209.
    /// </summary>
    private RankListResponse _rankListResponse = null;
    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"rankListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RankListResponse rankListResponse
    {
      get { return _rankListResponse; }
      set { _rankListResponse = value; }
    }
    /// <summary>
    /// The Medal slots run from field 153 to field 170. medalRecommendLookResponse has key 0xCA
    /// 0x09.
    /// </summary>
    private MedalRecommendLookResponse _medalRecommendLookResponse = null;
    [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"medalRecommendLookResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalRecommendLookResponse medalRecommendLookResponse
    {
      get { return _medalRecommendLookResponse; }
      set { _medalRecommendLookResponse = value; }
    }
    /// <summary>
    /// medalRecommendFirstResponse has key 0xD2 0x09 and stays null until it is set or read.
    /// </summary>
    private MedalRecommendFirstResponse _medalRecommendFirstResponse = null;
    [global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"medalRecommendFirstResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalRecommendFirstResponse medalRecommendFirstResponse
    {
      get { return _medalRecommendFirstResponse; }
      set { _medalRecommendFirstResponse = value; }
    }
    /// <summary>
    /// medalDrawResponse uses key 0xDA 0x09, and a null value adds no bytes.
    /// </summary>
    private MedalDrawResponse _medalDrawResponse = null;
    [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"medalDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalDrawResponse medalDrawResponse
    {
      get { return _medalDrawResponse; }
      set { _medalDrawResponse = value; }
    }
    /// <summary>
    /// medalBuyResponse has key 0xE2 0x09. Its getter returns the stored instance, not a copy.
    /// </summary>
    private MedalBuyResponse _medalBuyResponse = null;
    [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"medalBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalBuyResponse medalBuyResponse
    {
      get { return _medalBuyResponse; }
      set { _medalBuyResponse = value; }
    }
    /// <summary>
    /// medalAdornListResponse has key 0xEA 0x09 and is independent of the adorn buy slot at field
    /// 158.
    /// </summary>
    private MedalAdornListResponse _medalAdornListResponse = null;
    [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"medalAdornListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalAdornListResponse medalAdornListResponse
    {
      get { return _medalAdornListResponse; }
      set { _medalAdornListResponse = value; }
    }
    /// <summary>
    /// medalAdornBuyResponse uses key 0xF2 0x09 and is written after the list slot when both are
    /// set.
    /// </summary>
    private MedalAdornBuyResponse _medalAdornBuyResponse = null;
    [global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"medalAdornBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalAdornBuyResponse medalAdornBuyResponse
    {
      get { return _medalAdornBuyResponse; }
      set { _medalAdornBuyResponse = value; }
    }
    /// <summary>
    /// medalUpResponse has key 0xFA 0x09, the last key whose second byte is 0x09.
    /// </summary>
    private MedalUpResponse _medalUpResponse = null;
    [global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"medalUpResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalUpResponse medalUpResponse
    {
      get { return _medalUpResponse; }
      set { _medalUpResponse = value; }
    }
    /// <summary>
    /// Field 160 starts the second key byte 0x0A, so medalDownResponse is keyed 0x82 0x0A.
    /// </summary>
    private MedalDownResponse _medalDownResponse = null;
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"medalDownResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalDownResponse medalDownResponse
    {
      get { return _medalDownResponse; }
      set { _medalDownResponse = value; }
    }
    /// <summary>
    /// medalOpenPageResponse has key 0x8A 0x0A. A zero-length entry still yields an instance.
    /// </summary>
    private MedalOpenPageResponse _medalOpenPageResponse = null;
    [global::ProtoBuf.ProtoMember(161, IsRequired = false, Name=@"medalOpenPageResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalOpenPageResponse medalOpenPageResponse
    {
      get { return _medalOpenPageResponse; }
      set { _medalOpenPageResponse = value; }
    }
    /// <summary>
    /// medalPageBindResponse uses key 0x92 0x0A and is skipped while null.
    /// </summary>
    private MedalPageBindResponse _medalPageBindResponse = null;
    [global::ProtoBuf.ProtoMember(162, IsRequired = false, Name=@"medalPageBindResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalPageBindResponse medalPageBindResponse
    {
      get { return _medalPageBindResponse; }
      set { _medalPageBindResponse = value; }
    }
    /// <summary>
    /// medalSkillActiveResponse has key 0x9A 0x0A and merges duplicate occurrences into one
    /// instance.
    /// </summary>
    private MedalSkillActiveResponse _medalSkillActiveResponse = null;
    [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"medalSkillActiveResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalSkillActiveResponse medalSkillActiveResponse
    {
      get { return _medalSkillActiveResponse; }
      set { _medalSkillActiveResponse = value; }
    }
    /// <summary>
    /// medalSkillEquipResponse has key 0xA2 0x0A, and its setter performs no validation.
    /// </summary>
    private MedalSkillEquipResponse _medalSkillEquipResponse = null;
    [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"medalSkillEquipResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalSkillEquipResponse medalSkillEquipResponse
    {
      get { return _medalSkillEquipResponse; }
      set { _medalSkillEquipResponse = value; }
    }
    /// <summary>
    /// medalAllDownResponse uses key 0xAA 0x0A. It is a separate slot from medalDownResponse at
    /// field 160.
    /// </summary>
    private MedalAllDownResponse _medalAllDownResponse = null;
    [global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"medalAllDownResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalAllDownResponse medalAllDownResponse
    {
      get { return _medalAllDownResponse; }
      set { _medalAllDownResponse = value; }
    }
    /// <summary>
    /// medalSellResponse has key 0xB2 0x0A and is independent of the batch sell slot at field 168.
    /// </summary>
    private MedalSellResponse _medalSellResponse = null;
    [global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"medalSellResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalSellResponse medalSellResponse
    {
      get { return _medalSellResponse; }
      set { _medalSellResponse = value; }
    }
    /// <summary>
    /// medalBatchPriceResponse uses key 0xBA 0x0A and stays null when field 167 is absent.
    /// </summary>
    private MedalBatchPriceResponse _medalBatchPriceResponse = null;
    [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"medalBatchPriceResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalBatchPriceResponse medalBatchPriceResponse
    {
      get { return _medalBatchPriceResponse; }
      set { _medalBatchPriceResponse = value; }
    }
    /// <summary>
    /// medalSellBatchResponse has key 0xC2 0x0A. A 60-byte payload makes a 63-byte entry.
    /// </summary>
    private MedalSellBatchResponse _medalSellBatchResponse = null;
    [global::ProtoBuf.ProtoMember(168, IsRequired = false, Name=@"medalSellBatchResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalSellBatchResponse medalSellBatchResponse
    {
      get { return _medalSellBatchResponse; }
      set { _medalSellBatchResponse = value; }
    }
    /// <summary>
    /// medalRecommendLikeResponse has key 0xCA 0x0A and is filled independently of the unlike slot.
    /// </summary>
    private MedalRecommendLikeResponse _medalRecommendLikeResponse = null;
    [global::ProtoBuf.ProtoMember(169, IsRequired = false, Name=@"medalRecommendLikeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalRecommendLikeResponse medalRecommendLikeResponse
    {
      get { return _medalRecommendLikeResponse; }
      set { _medalRecommendLikeResponse = value; }
    }
    /// <summary>
    /// medalRecommendUnlikeResponse uses key 0xD2 0x0A and ends the Medal run.
    /// </summary>
    private MedalRecommendUnlikeResponse _medalRecommendUnlikeResponse = null;
    [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"medalRecommendUnlikeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MedalRecommendUnlikeResponse medalRecommendUnlikeResponse
    {
      get { return _medalRecommendUnlikeResponse; }
      set { _medalRecommendUnlikeResponse = value; }
    }
    /// <summary>
    /// Each of the four MonthCard slots at fields 171 to 174 shares its type's name.
    /// MonthCardTakeRewardResponse has key 0xDA 0x0A.
    /// </summary>
    private MonthCardTakeRewardResponse _MonthCardTakeRewardResponse = null;
    [global::ProtoBuf.ProtoMember(171, IsRequired = false, Name=@"MonthCardTakeRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MonthCardTakeRewardResponse MonthCardTakeRewardResponse
    {
      get { return _MonthCardTakeRewardResponse; }
      set { _MonthCardTakeRewardResponse = value; }
    }
    /// <summary>
    /// MonthCardBuyForFriendResponse has key 0xE2 0x0A and is null until it is assigned or read.
    /// </summary>
    private MonthCardBuyForFriendResponse _MonthCardBuyForFriendResponse = null;
    [global::ProtoBuf.ProtoMember(172, IsRequired = false, Name=@"MonthCardBuyForFriendResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MonthCardBuyForFriendResponse MonthCardBuyForFriendResponse
    {
      get { return _MonthCardBuyForFriendResponse; }
      set { _MonthCardBuyForFriendResponse = value; }
    }
    /// <summary>
    /// MonthCardBuyResponse uses key 0xEA 0x0A and is independent of the friend purchase slot above
    /// it.
    /// </summary>
    private MonthCardBuyResponse _MonthCardBuyResponse = null;
    [global::ProtoBuf.ProtoMember(173, IsRequired = false, Name=@"MonthCardBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MonthCardBuyResponse MonthCardBuyResponse
    {
      get { return _MonthCardBuyResponse; }
      set { _MonthCardBuyResponse = value; }
    }
    /// <summary>
    /// MonthCardInfoResponse has key 0xF2 0x0A. In a message it comes after the other three
    /// MonthCard slots.
    /// </summary>
    private MonthCardInfoResponse _MonthCardInfoResponse = null;
    [global::ProtoBuf.ProtoMember(174, IsRequired = false, Name=@"MonthCardInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MonthCardInfoResponse MonthCardInfoResponse
    {
      get { return _MonthCardInfoResponse; }
      set { _MonthCardInfoResponse = value; }
    }
    /// <summary>
    /// battleFrameListResponse has key 0xFA 0x0A, the last key whose second byte is 0x0A.
    /// </summary>
    private BattleFrameListResponse _battleFrameListResponse = null;
    [global::ProtoBuf.ProtoMember(175, IsRequired = false, Name=@"battleFrameListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleFrameListResponse battleFrameListResponse
    {
      get { return _battleFrameListResponse; }
      set { _battleFrameListResponse = value; }
    }
    /// <summary>
    /// Field 176 starts the second key byte 0x0B. passportBuyLevelResponse carries the
    /// PassportBuyLevelResponse class shown earlier under key 0x82 0x0B.
    /// </summary>
    private PassportBuyLevelResponse _passportBuyLevelResponse = null;
    [global::ProtoBuf.ProtoMember(176, IsRequired = false, Name=@"passportBuyLevelResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportBuyLevelResponse passportBuyLevelResponse
    {
      get { return _passportBuyLevelResponse; }
      set { _passportBuyLevelResponse = value; }
    }
    /// <summary>
    /// passportPromotionResponse holds the PassportPromotionResponse shown earlier under key 0x8A
    /// 0x0B. Its newLevel and newGrade travel inside this entry.
    /// </summary>
    private PassportPromotionResponse _passportPromotionResponse = null;
    [global::ProtoBuf.ProtoMember(177, IsRequired = false, Name=@"passportPromotionResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportPromotionResponse passportPromotionResponse
    {
      get { return _passportPromotionResponse; }
      set { _passportPromotionResponse = value; }
    }
    /// <summary>
    /// passportPromotionForFriendResponse has key 0x92 0x0B. A PassportPromotionForFriendResponse
    /// with a null commonUpdate and no extension data is still written here, as 0x92 0x0B 0x00.
    /// </summary>
    private PassportPromotionForFriendResponse _passportPromotionForFriendResponse = null;
    [global::ProtoBuf.ProtoMember(178, IsRequired = false, Name=@"passportPromotionForFriendResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportPromotionForFriendResponse passportPromotionForFriendResponse
    {
      get { return _passportPromotionForFriendResponse; }
      set { _passportPromotionForFriendResponse = value; }
    }
    /// <summary>
    /// passportLvAwardQuickGetResponse carries the class shown earlier under key 0x9A 0x0B. Its
    /// commonUpdate is nested two levels down from this Response.
    /// </summary>
    private PassportLvAwardQuickGetResponse _passportLvAwardQuickGetResponse = null;
    [global::ProtoBuf.ProtoMember(179, IsRequired = false, Name=@"passportLvAwardQuickGetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportLvAwardQuickGetResponse passportLvAwardQuickGetResponse
    {
      get { return _passportLvAwardQuickGetResponse; }
      set { _passportLvAwardQuickGetResponse = value; }
    }
    /// <summary>
    /// passportShopInfoResponse uses key 0xA2 0x0B. Its list elements are each repeated inside this
    /// one length-prefixed entry.
    /// </summary>
    private PassportShopInfoResponse _passportShopInfoResponse = null;
    [global::ProtoBuf.ProtoMember(180, IsRequired = false, Name=@"passportShopInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportShopInfoResponse passportShopInfoResponse
    {
      get { return _passportShopInfoResponse; }
      set { _passportShopInfoResponse = value; }
    }
    /// <summary>
    /// passportShopBuyResponse has key 0xAA 0x0B and wraps the shown class, which holds only a
    /// CommonUpdate.
    /// </summary>
    private PassportShopBuyResponse _passportShopBuyResponse = null;
    [global::ProtoBuf.ProtoMember(181, IsRequired = false, Name=@"passportShopBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportShopBuyResponse passportShopBuyResponse
    {
      get { return _passportShopBuyResponse; }
      set { _passportShopBuyResponse = value; }
    }
    /// <summary>
    /// passportTaskListResponse has key 0xB2 0x0B. Its task list and weekAddExp travel together
    /// inside the nested bytes.
    /// </summary>
    private PassportTaskListResponse _passportTaskListResponse = null;
    [global::ProtoBuf.ProtoMember(182, IsRequired = false, Name=@"passportTaskListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportTaskListResponse passportTaskListResponse
    {
      get { return _passportTaskListResponse; }
      set { _passportTaskListResponse = value; }
    }
    /// <summary>
    /// passportGradeGetResponse uses key 0xBA 0x0B. A grade of 0 inside leaves the entry as 0xBA
    /// 0x0B 0x00.
    /// </summary>
    private PassportGradeGetResponse _passportGradeGetResponse = null;
    [global::ProtoBuf.ProtoMember(183, IsRequired = false, Name=@"passportGradeGetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PassportGradeGetResponse passportGradeGetResponse
    {
      get { return _passportGradeGetResponse; }
      set { _passportGradeGetResponse = value; }
    }
    /// <summary>
    /// officialAwardResponse has key 0xC2 0x0B and stays null unless field 184 is read.
    /// </summary>
    private OfficialAwardResponse _officialAwardResponse = null;
    [global::ProtoBuf.ProtoMember(184, IsRequired = false, Name=@"officialAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OfficialAwardResponse officialAwardResponse
    {
      get { return _officialAwardResponse; }
      set { _officialAwardResponse = value; }
    }
    /// <summary>
    /// upOfficialResponse uses key 0xCA 0x0B and is filled independently of the award and info
    /// slots.
    /// </summary>
    private UpOfficialResponse _upOfficialResponse = null;
    [global::ProtoBuf.ProtoMember(185, IsRequired = false, Name=@"upOfficialResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UpOfficialResponse upOfficialResponse
    {
      get { return _upOfficialResponse; }
      set { _upOfficialResponse = value; }
    }
    /// <summary>
    /// officialInfoResponse has key 0xD2 0x0B, and a duplicate occurrence merges into one instance.
    /// </summary>
    private OfficialInfoResponse _officialInfoResponse = null;
    [global::ProtoBuf.ProtoMember(186, IsRequired = false, Name=@"officialInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OfficialInfoResponse officialInfoResponse
    {
      get { return _officialInfoResponse; }
      set { _officialInfoResponse = value; }
    }
    /// <summary>
    /// The Invite slots run from field 187 to field 196. inviteInviteeRewardInfoResponse has key
    /// 0xDA 0x0B.
    /// </summary>
    private InviteInviteeRewardInfoResponse _inviteInviteeRewardInfoResponse = null;
    [global::ProtoBuf.ProtoMember(187, IsRequired = false, Name=@"inviteInviteeRewardInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteInviteeRewardInfoResponse inviteInviteeRewardInfoResponse
    {
      get { return _inviteInviteeRewardInfoResponse; }
      set { _inviteInviteeRewardInfoResponse = value; }
    }
    /// <summary>
    /// inviteInviteeRewardTakeResponse uses key 0xE2 0x0B and is skipped while null.
    /// </summary>
    private InviteInviteeRewardTakeResponse _inviteInviteeRewardTakeResponse = null;
    [global::ProtoBuf.ProtoMember(188, IsRequired = false, Name=@"inviteInviteeRewardTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteInviteeRewardTakeResponse inviteInviteeRewardTakeResponse
    {
      get { return _inviteInviteeRewardTakeResponse; }
      set { _inviteInviteeRewardTakeResponse = value; }
    }
    /// <summary>
    /// inviteInvitorRewardBackNumTakeResponse has key 0xEA 0x0B. Its long name does not lengthen
    /// the encoding.
    /// </summary>
    private InviteInvitorRewardBackNumTakeResponse _inviteInvitorRewardBackNumTakeResponse = null;
    [global::ProtoBuf.ProtoMember(189, IsRequired = false, Name=@"inviteInvitorRewardBackNumTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteInvitorRewardBackNumTakeResponse inviteInvitorRewardBackNumTakeResponse
    {
      get { return _inviteInvitorRewardBackNumTakeResponse; }
      set { _inviteInvitorRewardBackNumTakeResponse = value; }
    }
    /// <summary>
    /// inviteInvitorRewardLoginTakeResponse has key 0xF2 0x0B, and its getter returns the stored
    /// reference.
    /// </summary>
    private InviteInvitorRewardLoginTakeResponse _inviteInvitorRewardLoginTakeResponse = null;
    [global::ProtoBuf.ProtoMember(190, IsRequired = false, Name=@"inviteInvitorRewardLoginTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteInvitorRewardLoginTakeResponse inviteInvitorRewardLoginTakeResponse
    {
      get { return _inviteInvitorRewardLoginTakeResponse; }
      set { _inviteInvitorRewardLoginTakeResponse = value; }
    }
    /// <summary>
    /// inviteInvitorRewardInfoResponse uses key 0xFA 0x0B, the last key whose second byte is 0x0B.
    /// </summary>
    private InviteInvitorRewardInfoResponse _inviteInvitorRewardInfoResponse = null;
    [global::ProtoBuf.ProtoMember(191, IsRequired = false, Name=@"inviteInvitorRewardInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteInvitorRewardInfoResponse inviteInvitorRewardInfoResponse
    {
      get { return _inviteInvitorRewardInfoResponse; }
      set { _inviteInvitorRewardInfoResponse = value; }
    }
    /// <summary>
    /// Field 192 starts the second key byte 0x0C, so inviteRechargeBackTakeResponse is keyed 0x82
    /// 0x0C.
    /// </summary>
    private InviteRechargeBackTakeResponse _inviteRechargeBackTakeResponse = null;
    [global::ProtoBuf.ProtoMember(192, IsRequired = false, Name=@"inviteRechargeBackTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteRechargeBackTakeResponse inviteRechargeBackTakeResponse
    {
      get { return _inviteRechargeBackTakeResponse; }
      set { _inviteRechargeBackTakeResponse = value; }
    }
    /// <summary>
    /// inviteRechargeBackInfoResponse has key 0x8A 0x0C and is null until it is set or read.
    /// </summary>
    private InviteRechargeBackInfoResponse _inviteRechargeBackInfoResponse = null;
    [global::ProtoBuf.ProtoMember(193, IsRequired = false, Name=@"inviteRechargeBackInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteRechargeBackInfoResponse inviteRechargeBackInfoResponse
    {
      get { return _inviteRechargeBackInfoResponse; }
      set { _inviteRechargeBackInfoResponse = value; }
    }
    /// <summary>
    /// inviteInviteeBindInvitorRewardTakeResponse uses key 0x92 0x0C and is filled independently of
    /// the code bind slot.
    /// </summary>
    private InviteInviteeBindInvitorRewardTakeResponse _inviteInviteeBindInvitorRewardTakeResponse = null;
    [global::ProtoBuf.ProtoMember(194, IsRequired = false, Name=@"inviteInviteeBindInvitorRewardTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteInviteeBindInvitorRewardTakeResponse inviteInviteeBindInvitorRewardTakeResponse
    {
      get { return _inviteInviteeBindInvitorRewardTakeResponse; }
      set { _inviteInviteeBindInvitorRewardTakeResponse = value; }
    }
    /// <summary>
    /// inviteCodeInvitorResponse has key 0x9A 0x0C. A zero-length entry still produces an instance.
    /// </summary>
    private InviteCodeInvitorResponse _inviteCodeInvitorResponse = null;
    [global::ProtoBuf.ProtoMember(195, IsRequired = false, Name=@"inviteCodeInvitorResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteCodeInvitorResponse inviteCodeInvitorResponse
    {
      get { return _inviteCodeInvitorResponse; }
      set { _inviteCodeInvitorResponse = value; }
    }
    /// <summary>
    /// inviteCodeBindResponse has key 0xA2 0x0C and ends the Invite run.
    /// </summary>
    private InviteCodeBindResponse _inviteCodeBindResponse = null;
    [global::ProtoBuf.ProtoMember(196, IsRequired = false, Name=@"inviteCodeBindResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteCodeBindResponse inviteCodeBindResponse
    {
      get { return _inviteCodeBindResponse; }
      set { _inviteCodeBindResponse = value; }
    }
    /// <summary>
    /// onePayInfoResponse uses key 0xAA 0x0C and is independent of the buy slot at field 198.
    /// </summary>
    private OnePayInfoResponse _onePayInfoResponse = null;
    [global::ProtoBuf.ProtoMember(197, IsRequired = false, Name=@"onePayInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OnePayInfoResponse onePayInfoResponse
    {
      get { return _onePayInfoResponse; }
      set { _onePayInfoResponse = value; }
    }
    /// <summary>
    /// onePayBuyResponse has key 0xB2 0x0C and is written after the info slot when both are set.
    /// </summary>
    private OnePayBuyResponse _onePayBuyResponse = null;
    [global::ProtoBuf.ProtoMember(198, IsRequired = false, Name=@"onePayBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OnePayBuyResponse onePayBuyResponse
    {
      get { return _onePayBuyResponse; }
      set { _onePayBuyResponse = value; }
    }
    /// <summary>
    /// hourlyActivityInfoResponse has key 0xBA 0x0C and stays null when field 199 is absent.
    /// </summary>
    private HourlyActivityInfoResponse _hourlyActivityInfoResponse = null;
    [global::ProtoBuf.ProtoMember(199, IsRequired = false, Name=@"hourlyActivityInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HourlyActivityInfoResponse hourlyActivityInfoResponse
    {
      get { return _hourlyActivityInfoResponse; }
      set { _hourlyActivityInfoResponse = value; }
    }
    /// <summary>
    /// hourlyActivityAwardResponse at field 200 has key 1602, sent as the bytes 0xC2 0x0C.
    /// </summary>
    private HourlyActivityAwardResponse _hourlyActivityAwardResponse = null;
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"hourlyActivityAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HourlyActivityAwardResponse hourlyActivityAwardResponse
    {
      get { return _hourlyActivityAwardResponse; }
      set { _hourlyActivityAwardResponse = value; }
    }
    /// <summary>
    /// onlineDurationResponse uses key 0xCA 0x0C, and assigning null drops it from the next write.
    /// </summary>
    private OnlineDurationResponse _onlineDurationResponse = null;
    [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"onlineDurationResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OnlineDurationResponse onlineDurationResponse
    {
      get { return _onlineDurationResponse; }
      set { _onlineDurationResponse = value; }
    }
    /// <summary>
    /// The property fCMSetResponse keeps the lower-case f of its Name string. Its key is 0xD2 0x0C.
    /// </summary>
    private FCMSetResponse _fCMSetResponse = null;
    [global::ProtoBuf.ProtoMember(202, IsRequired = false, Name=@"fCMSetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FCMSetResponse fCMSetResponse
    {
      get { return _fCMSetResponse; }
      set { _fCMSetResponse = value; }
    }
    /// <summary>
    /// competitionFinalNotifyInfoResponse has key 0xDA 0x0C. It is optional like the other
    /// Competition slots.
    /// </summary>
    private CompetitionFinalNotifyInfoResponse _competitionFinalNotifyInfoResponse = null;
    [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name=@"competitionFinalNotifyInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionFinalNotifyInfoResponse competitionFinalNotifyInfoResponse
    {
      get { return _competitionFinalNotifyInfoResponse; }
      set { _competitionFinalNotifyInfoResponse = value; }
    }
    /// <summary>
    /// qqAwardReceiveResponse carries the QQAwardReceiveResponse class shown earlier under key 0xE2
    /// 0x0C. The property name starts with a lower-case qq, unlike the type name.
    /// </summary>
    private QQAwardReceiveResponse _qqAwardReceiveResponse = null;
    [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name=@"qqAwardReceiveResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public QQAwardReceiveResponse qqAwardReceiveResponse
    {
      get { return _qqAwardReceiveResponse; }
      set { _qqAwardReceiveResponse = value; }
    }
    /// <summary>
    /// clientJsonGetQQAwardResponse uses key 0xEA 0x0C and is filled independently of the receive
    /// slot at field 204.
    /// </summary>
    private ClientJsonGetQQAwardResponse _clientJsonGetQQAwardResponse = null;
    [global::ProtoBuf.ProtoMember(205, IsRequired = false, Name=@"clientJsonGetQQAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClientJsonGetQQAwardResponse clientJsonGetQQAwardResponse
    {
      get { return _clientJsonGetQQAwardResponse; }
      set { _clientJsonGetQQAwardResponse = value; }
    }
    /// <summary>
    /// heroBattleRankListResponse has key 0xF2 0x0C and stays null unless it is assigned or read.
    /// </summary>
    private HeroBattleRankListResponse _heroBattleRankListResponse = null;
    [global::ProtoBuf.ProtoMember(206, IsRequired = false, Name=@"heroBattleRankListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroBattleRankListResponse heroBattleRankListResponse
    {
      get { return _heroBattleRankListResponse; }
      set { _heroBattleRankListResponse = value; }
    }
    /// <summary>
    /// armyRankListResponse has key 0xFA 0x0C, the last key whose second byte is 0x0C.
    /// </summary>
    private ArmyRankListResponse _armyRankListResponse = null;
    [global::ProtoBuf.ProtoMember(207, IsRequired = false, Name=@"armyRankListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyRankListResponse armyRankListResponse
    {
      get { return _armyRankListResponse; }
      set { _armyRankListResponse = value; }
    }
    /// <summary>
    /// Field 208 starts the second key byte 0x0D, so arenaSubRankResponse is keyed 0x82 0x0D.
    /// </summary>
    private ArenaSubRankResponse _arenaSubRankResponse = null;
    [global::ProtoBuf.ProtoMember(208, IsRequired = false, Name=@"arenaSubRankResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArenaSubRankResponse arenaSubRankResponse
    {
      get { return _arenaSubRankResponse; }
      set { _arenaSubRankResponse = value; }
    }
    /// <summary>
    /// arenaSubRankListResponse has key 0x8A 0x0D and is independent of the single-rank slot above
    /// it.
    /// </summary>
    private ArenaSubRankListResponse _arenaSubRankListResponse = null;
    [global::ProtoBuf.ProtoMember(209, IsRequired = false, Name=@"arenaSubRankListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArenaSubRankListResponse arenaSubRankListResponse
    {
      get { return _arenaSubRankListResponse; }
      set { _arenaSubRankListResponse = value; }
    }
    /// <summary>
    /// eventNoviceAwardResponse uses key 0x92 0x0D and merges duplicate occurrences into one
    /// instance.
    /// </summary>
    private EventNoviceAwardResponse _eventNoviceAwardResponse = null;
    [global::ProtoBuf.ProtoMember(210, IsRequired = false, Name=@"eventNoviceAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventNoviceAwardResponse eventNoviceAwardResponse
    {
      get { return _eventNoviceAwardResponse; }
      set { _eventNoviceAwardResponse = value; }
    }
    /// <summary>
    /// eventNoviceInfoResponse has key 0x9A 0x0D and is skipped while null.
    /// </summary>
    private EventNoviceInfoResponse _eventNoviceInfoResponse = null;
    [global::ProtoBuf.ProtoMember(211, IsRequired = false, Name=@"eventNoviceInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventNoviceInfoResponse eventNoviceInfoResponse
    {
      get { return _eventNoviceInfoResponse; }
      set { _eventNoviceInfoResponse = value; }
    }
    /// <summary>
    /// suiShopBuyResponse has key 0xA2 0x0D. A 9-byte payload makes a 12-byte entry.
    /// </summary>
    private SuiShopBuyResponse _suiShopBuyResponse = null;
    [global::ProtoBuf.ProtoMember(212, IsRequired = false, Name=@"suiShopBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SuiShopBuyResponse suiShopBuyResponse
    {
      get { return _suiShopBuyResponse; }
      set { _suiShopBuyResponse = value; }
    }
    /// <summary>
    /// clientJsonGetSuiShopResponse uses key 0xAA 0x0D and is null when field 213 is absent.
    /// </summary>
    private ClientJsonGetSuiShopResponse _clientJsonGetSuiShopResponse = null;
    [global::ProtoBuf.ProtoMember(213, IsRequired = false, Name=@"clientJsonGetSuiShopResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClientJsonGetSuiShopResponse clientJsonGetSuiShopResponse
    {
      get { return _clientJsonGetSuiShopResponse; }
      set { _clientJsonGetSuiShopResponse = value; }
    }
    /// <summary>
    /// clientJsonGetLimitDisResponse has key 0xB2 0x0D and is filled independently of the buy slot
    /// at field 215.
    /// </summary>
    private ClientJsonGetLimitDisResponse _clientJsonGetLimitDisResponse = null;
    [global::ProtoBuf.ProtoMember(214, IsRequired = false, Name=@"clientJsonGetLimitDisResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClientJsonGetLimitDisResponse clientJsonGetLimitDisResponse
    {
      get { return _clientJsonGetLimitDisResponse; }
      set { _clientJsonGetLimitDisResponse = value; }
    }
    /// <summary>
    /// limitDisBuyResponse has key 0xBA 0x0D, and its setter stores the reference as given.
    /// </summary>
    private LimitDisBuyResponse _limitDisBuyResponse = null;
    [global::ProtoBuf.ProtoMember(215, IsRequired = false, Name=@"limitDisBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LimitDisBuyResponse limitDisBuyResponse
    {
      get { return _limitDisBuyResponse; }
      set { _limitDisBuyResponse = value; }
    }
    /// <summary>
    /// mysteryStoreInfoResponse uses key 0xC2 0x0D. The related log slot is at field 222.
    /// </summary>
    private MysteryStoreInfoResponse _mysteryStoreInfoResponse = null;
    [global::ProtoBuf.ProtoMember(216, IsRequired = false, Name=@"mysteryStoreInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MysteryStoreInfoResponse mysteryStoreInfoResponse
    {
      get { return _mysteryStoreInfoResponse; }
      set { _mysteryStoreInfoResponse = value; }
    }
    /// <summary>
    /// mysteryStoreDisResponse has key 0xCA 0x0D and stays null until it is set or read.
    /// </summary>
    private MysteryStoreDisResponse _mysteryStoreDisResponse = null;
    [global::ProtoBuf.ProtoMember(217, IsRequired = false, Name=@"mysteryStoreDisResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MysteryStoreDisResponse mysteryStoreDisResponse
    {
      get { return _mysteryStoreDisResponse; }
      set { _mysteryStoreDisResponse = value; }
    }
    /// <summary>
    /// friendShopInfoResponse has key 0xD2 0x0D and is independent of the buy slot at field 219.
    /// </summary>
    private FriendShopInfoResponse _friendShopInfoResponse = null;
    [global::ProtoBuf.ProtoMember(218, IsRequired = false, Name=@"friendShopInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendShopInfoResponse friendShopInfoResponse
    {
      get { return _friendShopInfoResponse; }
      set { _friendShopInfoResponse = value; }
    }
    /// <summary>
    /// friendShopBuyResponse uses key 0xDA 0x0D and follows the info slot in write order.
    /// </summary>
    private FriendShopBuyResponse _friendShopBuyResponse = null;
    [global::ProtoBuf.ProtoMember(219, IsRequired = false, Name=@"friendShopBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendShopBuyResponse friendShopBuyResponse
    {
      get { return _friendShopBuyResponse; }
      set { _friendShopBuyResponse = value; }
    }
    /// <summary>
    /// storeBuyInfoResponse has key 0xE2 0x0D, and a null value adds no bytes.
    /// </summary>
    private StoreBuyInfoResponse _storeBuyInfoResponse = null;
    [global::ProtoBuf.ProtoMember(220, IsRequired = false, Name=@"storeBuyInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StoreBuyInfoResponse storeBuyInfoResponse
    {
      get { return _storeBuyInfoResponse; }
      set { _storeBuyInfoResponse = value; }
    }
    /// <summary>
    /// storeBuyResponse has key 0xEA 0x0D. A duplicate field 221 merges into one instance.
    /// </summary>
    private StoreBuyResponse _storeBuyResponse = null;
    [global::ProtoBuf.ProtoMember(221, IsRequired = false, Name=@"storeBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public StoreBuyResponse storeBuyResponse
    {
      get { return _storeBuyResponse; }
      set { _storeBuyResponse = value; }
    }
    /// <summary>
    /// mysteryStoreLogResponse uses key 0xF2 0x0D and sits apart from the other Mystery store slots
    /// at fields 216 and 217.
    /// </summary>
    private MysteryStoreLogResponse _mysteryStoreLogResponse = null;
    [global::ProtoBuf.ProtoMember(222, IsRequired = false, Name=@"mysteryStoreLogResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MysteryStoreLogResponse mysteryStoreLogResponse
    {
      get { return _mysteryStoreLogResponse; }
      set { _mysteryStoreLogResponse = value; }
    }
    /// <summary>
    /// heroBuyResponse has key 0xFA 0x0D, the last key whose second byte is 0x0D.
    /// </summary>
    private HeroBuyResponse _heroBuyResponse = null;
    [global::ProtoBuf.ProtoMember(223, IsRequired = false, Name=@"heroBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroBuyResponse heroBuyResponse
    {
      get { return _heroBuyResponse; }
      set { _heroBuyResponse = value; }
    }
    /// <summary>
    /// Field 224 starts the second key byte 0x0E, so skinBuyResponse is keyed 0x82 0x0E.
    /// </summary>
    private SkinBuyResponse _skinBuyResponse = null;
    [global::ProtoBuf.ProtoMember(224, IsRequired = false, Name=@"skinBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SkinBuyResponse skinBuyResponse
    {
      get { return _skinBuyResponse; }
      set { _skinBuyResponse = value; }
    }
    /// <summary>
    /// skinBuyForFriendResponse has key 0x8A 0x0E and is filled independently of skinBuyResponse.
    /// </summary>
    private SkinBuyForFriendResponse _skinBuyForFriendResponse = null;
    [global::ProtoBuf.ProtoMember(225, IsRequired = false, Name=@"skinBuyForFriendResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SkinBuyForFriendResponse skinBuyForFriendResponse
    {
      get { return _skinBuyForFriendResponse; }
      set { _skinBuyForFriendResponse = value; }
    }
    /// <summary>
    /// signTotalRewardResponse uses key 0x92 0x0E and stays null unless field 226 is read.
    /// </summary>
    private SignTotalRewardResponse _signTotalRewardResponse = null;
    [global::ProtoBuf.ProtoMember(226, IsRequired = false, Name=@"signTotalRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SignTotalRewardResponse signTotalRewardResponse
    {
      get { return _signTotalRewardResponse; }
      set { _signTotalRewardResponse = value; }
    }
    /// <summary>
    /// signRewardResponse has key 0x9A 0x0E, and its getter returns the stored instance.
    /// </summary>
    private SignRewardResponse _signRewardResponse = null;
    [global::ProtoBuf.ProtoMember(227, IsRequired = false, Name=@"signRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SignRewardResponse signRewardResponse
    {
      get { return _signRewardResponse; }
      set { _signRewardResponse = value; }
    }
    /// <summary>
    /// signListResponse has key 0xA2 0x0E. A zero-length entry still yields an instance.
    /// </summary>
    private SignListResponse _signListResponse = null;
    [global::ProtoBuf.ProtoMember(228, IsRequired = false, Name=@"signListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SignListResponse signListResponse
    {
      get { return _signListResponse; }
      set { _signListResponse = value; }
    }
    /// <summary>
    /// crystalShopInfoResponse uses key 0xAA 0x0E and begins the three Crystal shop slots.
    /// </summary>
    private CrystalShopInfoResponse _crystalShopInfoResponse = null;
    [global::ProtoBuf.ProtoMember(229, IsRequired = false, Name=@"crystalShopInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CrystalShopInfoResponse crystalShopInfoResponse
    {
      get { return _crystalShopInfoResponse; }
      set { _crystalShopInfoResponse = value; }
    }
    /// <summary>
    /// crystalShopFreshResponse has key 0xB2 0x0E and is skipped while null.
    /// </summary>
    private CrystalShopFreshResponse _crystalShopFreshResponse = null;
    [global::ProtoBuf.ProtoMember(230, IsRequired = false, Name=@"crystalShopFreshResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CrystalShopFreshResponse crystalShopFreshResponse
    {
      get { return _crystalShopFreshResponse; }
      set { _crystalShopFreshResponse = value; }
    }
    /// <summary>
    /// crystalShopBuyResponse has key 0xBA 0x0E and is written after the refresh slot when both are
    /// set.
    /// </summary>
    private CrystalShopBuyResponse _crystalShopBuyResponse = null;
    [global::ProtoBuf.ProtoMember(231, IsRequired = false, Name=@"crystalShopBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CrystalShopBuyResponse crystalShopBuyResponse
    {
      get { return _crystalShopBuyResponse; }
      set { _crystalShopBuyResponse = value; }
    }
    /// <summary>
    /// grabRedPacketResponse uses key 0xC2 0x0E and is independent of the info slot at field 233.
    /// </summary>
    private GrabRedPacketResponse _grabRedPacketResponse = null;
    [global::ProtoBuf.ProtoMember(232, IsRequired = false, Name=@"grabRedPacketResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GrabRedPacketResponse grabRedPacketResponse
    {
      get { return _grabRedPacketResponse; }
      set { _grabRedPacketResponse = value; }
    }
    /// <summary>
    /// grabRedPacketInfoResponse has key 0xCA 0x0E and is null when field 233 is absent.
    /// </summary>
    private GrabRedPacketInfoResponse _grabRedPacketInfoResponse = null;
    [global::ProtoBuf.ProtoMember(233, IsRequired = false, Name=@"grabRedPacketInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GrabRedPacketInfoResponse grabRedPacketInfoResponse
    {
      get { return _grabRedPacketInfoResponse; }
      set { _grabRedPacketInfoResponse = value; }
    }
    /// <summary>
    /// The LuckTree slots run from field 234 to field 238. luckTreeGetAwardResponse has key 0xD2
    /// 0x0E.
    /// </summary>
    private LuckTreeGetAwardResponse _luckTreeGetAwardResponse = null;
    [global::ProtoBuf.ProtoMember(234, IsRequired = false, Name=@"luckTreeGetAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckTreeGetAwardResponse luckTreeGetAwardResponse
    {
      get { return _luckTreeGetAwardResponse; }
      set { _luckTreeGetAwardResponse = value; }
    }
    /// <summary>
    /// luckTreeSignInResponse has key 0xDA 0x0E and merges duplicate occurrences into one instance.
    /// </summary>
    private LuckTreeSignInResponse _luckTreeSignInResponse = null;
    [global::ProtoBuf.ProtoMember(235, IsRequired = false, Name=@"luckTreeSignInResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckTreeSignInResponse luckTreeSignInResponse
    {
      get { return _luckTreeSignInResponse; }
      set { _luckTreeSignInResponse = value; }
    }
    /// <summary>
    /// luckTreeUseWaterResponse uses key 0xE2 0x0E, and assigning null clears it from the next
    /// write.
    /// </summary>
    private LuckTreeUseWaterResponse _luckTreeUseWaterResponse = null;
    [global::ProtoBuf.ProtoMember(236, IsRequired = false, Name=@"luckTreeUseWaterResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckTreeUseWaterResponse luckTreeUseWaterResponse
    {
      get { return _luckTreeUseWaterResponse; }
      set { _luckTreeUseWaterResponse = value; }
    }
    /// <summary>
    /// luckTreeRankResponse has key 0xEA 0x0E and stays null until it is set or read.
    /// </summary>
    private LuckTreeRankResponse _luckTreeRankResponse = null;
    [global::ProtoBuf.ProtoMember(237, IsRequired = false, Name=@"luckTreeRankResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckTreeRankResponse luckTreeRankResponse
    {
      get { return _luckTreeRankResponse; }
      set { _luckTreeRankResponse = value; }
    }
    /// <summary>
    /// luckTreeInfoResponse has key 0xF2 0x0E and ends the LuckTree run.
    /// </summary>
    private LuckTreeInfoResponse _luckTreeInfoResponse = null;
    [global::ProtoBuf.ProtoMember(238, IsRequired = false, Name=@"luckTreeInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LuckTreeInfoResponse luckTreeInfoResponse
    {
      get { return _luckTreeInfoResponse; }
      set { _luckTreeInfoResponse = value; }
    }
    /// <summary>
    /// taskWeeklyAcRewardResponse uses key 0xFA 0x0E. The Army weekly reward slot is field 13.
    /// </summary>
    private TaskWeeklyAcRewardResponse _taskWeeklyAcRewardResponse = null;
    [global::ProtoBuf.ProtoMember(239, IsRequired = false, Name=@"taskWeeklyAcRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TaskWeeklyAcRewardResponse taskWeeklyAcRewardResponse
    {
      get { return _taskWeeklyAcRewardResponse; }
      set { _taskWeeklyAcRewardResponse = value; }
    }
    /// <summary>
    /// Field 240 starts the second key byte 0x0F, so taskDailyRewardResponse is keyed 0x82 0x0F.
    /// </summary>
    private TaskDailyRewardResponse _taskDailyRewardResponse = null;
    [global::ProtoBuf.ProtoMember(240, IsRequired = false, Name=@"taskDailyRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TaskDailyRewardResponse taskDailyRewardResponse
    {
      get { return _taskDailyRewardResponse; }
      set { _taskDailyRewardResponse = value; }
    }
    /// <summary>
    /// taskDailyListResponse has key 0x8A 0x0F and is independent of the reward slot above it.
    /// </summary>
    private TaskDailyListResponse _taskDailyListResponse = null;
    [global::ProtoBuf.ProtoMember(241, IsRequired = false, Name=@"taskDailyListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TaskDailyListResponse taskDailyListResponse
    {
      get { return _taskDailyListResponse; }
      set { _taskDailyListResponse = value; }
    }
    /// <summary>
    /// heroLuckRefreshResponse uses key 0x92 0x0F and begins the three HeroLuck slots.
    /// </summary>
    private HeroLuckRefreshResponse _heroLuckRefreshResponse = null;
    [global::ProtoBuf.ProtoMember(242, IsRequired = false, Name=@"heroLuckRefreshResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroLuckRefreshResponse heroLuckRefreshResponse
    {
      get { return _heroLuckRefreshResponse; }
      set { _heroLuckRefreshResponse = value; }
    }
    /// <summary>
    /// heroLuckDrawResponse has key 0x9A 0x0F and is skipped while null.
    /// </summary>
    private HeroLuckDrawResponse _heroLuckDrawResponse = null;
    [global::ProtoBuf.ProtoMember(243, IsRequired = false, Name=@"heroLuckDrawResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroLuckDrawResponse heroLuckDrawResponse
    {
      get { return _heroLuckDrawResponse; }
      set { _heroLuckDrawResponse = value; }
    }
    /// <summary>
    /// heroLuckInfoResponse has key 0xA2 0x0F and stays null unless field 244 is read.
    /// </summary>
    private HeroLuckInfoResponse _heroLuckInfoResponse = null;
    [global::ProtoBuf.ProtoMember(244, IsRequired = false, Name=@"heroLuckInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroLuckInfoResponse heroLuckInfoResponse
    {
      get { return _heroLuckInfoResponse; }
      set { _heroLuckInfoResponse = value; }
    }
    /// <summary>
    /// heroLotteryRewardResponse uses key 0xAA 0x0F and is filled independently of the info slot at
    /// field 246.
    /// </summary>
    private HeroLotteryRewardResponse _heroLotteryRewardResponse = null;
    [global::ProtoBuf.ProtoMember(245, IsRequired = false, Name=@"heroLotteryRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroLotteryRewardResponse heroLotteryRewardResponse
    {
      get { return _heroLotteryRewardResponse; }
      set { _heroLotteryRewardResponse = value; }
    }
    /// <summary>
    /// heroLotteryInfoResponse has key 0xB2 0x0F. A 15-byte payload makes an 18-byte entry.
    /// </summary>
    private HeroLotteryInfoResponse _heroLotteryInfoResponse = null;
    [global::ProtoBuf.ProtoMember(246, IsRequired = false, Name=@"heroLotteryInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroLotteryInfoResponse heroLotteryInfoResponse
    {
      get { return _heroLotteryInfoResponse; }
      set { _heroLotteryInfoResponse = value; }
    }
    /// <summary>
    /// heroExclusiveExchangeResponse has key 0xBA 0x0F, and its setter performs no checks.
    /// </summary>
    private HeroExclusiveExchangeResponse _heroExclusiveExchangeResponse = null;
    [global::ProtoBuf.ProtoMember(247, IsRequired = false, Name=@"heroExclusiveExchangeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroExclusiveExchangeResponse heroExclusiveExchangeResponse
    {
      get { return _heroExclusiveExchangeResponse; }
      set { _heroExclusiveExchangeResponse = value; }
    }
    /// <summary>
    /// The BattleBubble slots run from field 248 to field 252. battleBubbleListResponse uses key
    /// 0xC2 0x0F.
    /// </summary>
    private BattleBubbleListResponse _battleBubbleListResponse = null;
    [global::ProtoBuf.ProtoMember(248, IsRequired = false, Name=@"battleBubbleListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBubbleListResponse battleBubbleListResponse
    {
      get { return _battleBubbleListResponse; }
      set { _battleBubbleListResponse = value; }
    }
    /// <summary>
    /// battleBubbleUseResponse has key 0xCA 0x0F and merges duplicate occurrences into one
    /// instance.
    /// </summary>
    private BattleBubbleUseResponse _battleBubbleUseResponse = null;
    [global::ProtoBuf.ProtoMember(249, IsRequired = false, Name=@"battleBubbleUseResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBubbleUseResponse battleBubbleUseResponse
    {
      get { return _battleBubbleUseResponse; }
      set { _battleBubbleUseResponse = value; }
    }
    /// <summary>
    /// battleBubbleSaleResponse has key 0xD2 0x0F and is null when field 250 is absent.
    /// </summary>
    private BattleBubbleSaleResponse _battleBubbleSaleResponse = null;
    [global::ProtoBuf.ProtoMember(250, IsRequired = false, Name=@"battleBubbleSaleResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBubbleSaleResponse battleBubbleSaleResponse
    {
      get { return _battleBubbleSaleResponse; }
      set { _battleBubbleSaleResponse = value; }
    }
    /// <summary>
    /// battleBubbleEquipResponse uses key 0xDA 0x0F, and its getter returns the stored reference.
    /// </summary>
    private BattleBubbleEquipResponse _battleBubbleEquipResponse = null;
    [global::ProtoBuf.ProtoMember(251, IsRequired = false, Name=@"battleBubbleEquipResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBubbleEquipResponse battleBubbleEquipResponse
    {
      get { return _battleBubbleEquipResponse; }
      set { _battleBubbleEquipResponse = value; }
    }
    /// <summary>
    /// battleBubbleBuyResponse has key 0xE2 0x0F and ends the BattleBubble run.
    /// </summary>
    private BattleBubbleBuyResponse _battleBubbleBuyResponse = null;
    [global::ProtoBuf.ProtoMember(252, IsRequired = false, Name=@"battleBubbleBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleBubbleBuyResponse battleBubbleBuyResponse
    {
      get { return _battleBubbleBuyResponse; }
      set { _battleBubbleBuyResponse = value; }
    }
    /// <summary>
    /// headBoxBuyResponse has key 0xEA 0x0F and is independent of chatBoxBuyResponse at field 254.
    /// </summary>
    private HeadBoxBuyResponse _headBoxBuyResponse = null;
    [global::ProtoBuf.ProtoMember(253, IsRequired = false, Name=@"headBoxBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeadBoxBuyResponse headBoxBuyResponse
    {
      get { return _headBoxBuyResponse; }
      set { _headBoxBuyResponse = value; }
    }
    /// <summary>
    /// chatBoxBuyResponse uses key 0xF2 0x0F and is skipped while null.
    /// </summary>
    private ChatBoxBuyResponse _chatBoxBuyResponse = null;
    [global::ProtoBuf.ProtoMember(254, IsRequired = false, Name=@"chatBoxBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatBoxBuyResponse chatBoxBuyResponse
    {
      get { return _chatBoxBuyResponse; }
      set { _chatBoxBuyResponse = value; }
    }
    /// <summary>
    /// honorScoreQueryResponse, key 0xFA 0x0F, is the last slot whose second key byte is below
    /// 0x10.
    /// </summary>
    private HonorScoreQueryResponse _honorScoreQueryResponse = null;
    [global::ProtoBuf.ProtoMember(255, IsRequired = false, Name=@"honorScoreQueryResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HonorScoreQueryResponse honorScoreQueryResponse
    {
      get { return _honorScoreQueryResponse; }
      set { _honorScoreQueryResponse = value; }
    }
    /// <summary>
    /// Field 256 gives key 2050, bytes 0x82 0x10, for honorScoreLogQueryResponse.
    /// </summary>
    private HonorScoreLogQueryResponse _honorScoreLogQueryResponse = null;
    [global::ProtoBuf.ProtoMember(256, IsRequired = false, Name=@"honorScoreLogQueryResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HonorScoreLogQueryResponse honorScoreLogQueryResponse
    {
      get { return _honorScoreLogQueryResponse; }
      set { _honorScoreLogQueryResponse = value; }
    }
    /// <summary>
    /// achievementLevelListResponse has key 0x8A 0x10. The other Achievement slots are fields 2 and
    /// 3.
    /// </summary>
    private AchievementLevelListResponse _achievementLevelListResponse = null;
    [global::ProtoBuf.ProtoMember(257, IsRequired = false, Name=@"achievementLevelListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AchievementLevelListResponse achievementLevelListResponse
    {
      get { return _achievementLevelListResponse; }
      set { _achievementLevelListResponse = value; }
    }
    /// <summary>
    /// nameSetResponse uses key 0x92 0x10 and stays null until it is set or read.
    /// </summary>
    private NameSetResponse _nameSetResponse = null;
    [global::ProtoBuf.ProtoMember(258, IsRequired = false, Name=@"nameSetResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NameSetResponse nameSetResponse
    {
      get { return _nameSetResponse; }
      set { _nameSetResponse = value; }
    }
    /// <summary>
    /// exchangeCodeResponse has key 0x9A 0x10, and a zero-length entry still yields an instance.
    /// </summary>
    private ExchangeCodeResponse _exchangeCodeResponse = null;
    [global::ProtoBuf.ProtoMember(259, IsRequired = false, Name=@"exchangeCodeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ExchangeCodeResponse exchangeCodeResponse
    {
      get { return _exchangeCodeResponse; }
      set { _exchangeCodeResponse = value; }
    }
    /// <summary>
    /// The UserInfo slots run from field 260 to field 264. userInfoBaseResponse has key 0xA2 0x10.
    /// </summary>
    private UserInfoBaseResponse _userInfoBaseResponse = null;
    [global::ProtoBuf.ProtoMember(260, IsRequired = false, Name=@"userInfoBaseResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserInfoBaseResponse userInfoBaseResponse
    {
      get { return _userInfoBaseResponse; }
      set { _userInfoBaseResponse = value; }
    }
    /// <summary>
    /// userInfoBattleResponse uses key 0xAA 0x10 and is filled independently of the other UserInfo
    /// slots.
    /// </summary>
    private UserInfoBattleResponse _userInfoBattleResponse = null;
    [global::ProtoBuf.ProtoMember(261, IsRequired = false, Name=@"userInfoBattleResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserInfoBattleResponse userInfoBattleResponse
    {
      get { return _userInfoBattleResponse; }
      set { _userInfoBattleResponse = value; }
    }
    /// <summary>
    /// userInfoScoreResponse has key 0xB2 0x10 and is skipped while null.
    /// </summary>
    private UserInfoScoreResponse _userInfoScoreResponse = null;
    [global::ProtoBuf.ProtoMember(262, IsRequired = false, Name=@"userInfoScoreResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserInfoScoreResponse userInfoScoreResponse
    {
      get { return _userInfoScoreResponse; }
      set { _userInfoScoreResponse = value; }
    }
    /// <summary>
    /// userInfoHeroResponse has key 0xBA 0x10 and merges duplicate occurrences into one instance.
    /// </summary>
    private UserInfoHeroResponse _userInfoHeroResponse = null;
    [global::ProtoBuf.ProtoMember(263, IsRequired = false, Name=@"userInfoHeroResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserInfoHeroResponse userInfoHeroResponse
    {
      get { return _userInfoHeroResponse; }
      set { _userInfoHeroResponse = value; }
    }
    /// <summary>
    /// userInfoBattleRecordResponse uses key 0xC2 0x10 and ends the UserInfo run.
    /// </summary>
    private UserInfoBattleRecordResponse _userInfoBattleRecordResponse = null;
    [global::ProtoBuf.ProtoMember(264, IsRequired = false, Name=@"userInfoBattleRecordResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserInfoBattleRecordResponse userInfoBattleRecordResponse
    {
      get { return _userInfoBattleRecordResponse; }
      set { _userInfoBattleRecordResponse = value; }
    }
    /// <summary>
    /// itemNumListResponse has key 0xCA 0x10. A 200-byte payload takes the two-byte length 0xC8
    /// 0x01.
    /// </summary>
    private ItemNumListResponse _itemNumListResponse = null;
    [global::ProtoBuf.ProtoMember(265, IsRequired = false, Name=@"itemNumListResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemNumListResponse itemNumListResponse
    {
      get { return _itemNumListResponse; }
      set { _itemNumListResponse = value; }
    }
    /// <summary>
    /// itemNumResponse has key 0xD2 0x10. It is a separate slot from the list form at field 265.
    /// </summary>
    private ItemNumResponse _itemNumResponse = null;
    [global::ProtoBuf.ProtoMember(266, IsRequired = false, Name=@"itemNumResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemNumResponse itemNumResponse
    {
      get { return _itemNumResponse; }
      set { _itemNumResponse = value; }
    }
    /// <summary>
    /// headImageBuyResponse uses key 0xDA 0x10 and is null when field 267 is absent.
    /// </summary>
    private HeadImageBuyResponse _headImageBuyResponse = null;
    [global::ProtoBuf.ProtoMember(267, IsRequired = false, Name=@"headImageBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeadImageBuyResponse headImageBuyResponse
    {
      get { return _headImageBuyResponse; }
      set { _headImageBuyResponse = value; }
    }
    /// <summary>
    /// skinEquipResponse has key 0xE2 0x10 and is independent of the skin purchase slots at fields
    /// 224 and 225.
    /// </summary>
    private SkinEquipResponse _skinEquipResponse = null;
    [global::ProtoBuf.ProtoMember(268, IsRequired = false, Name=@"skinEquipResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SkinEquipResponse skinEquipResponse
    {
      get { return _skinEquipResponse; }
      set { _skinEquipResponse = value; }
    }
    /// <summary>
    /// The Vip slots run from field 269 to field 273. vipInfoResponse has key 0xEA 0x10.
    /// </summary>
    private VipInfoResponse _vipInfoResponse = null;
    [global::ProtoBuf.ProtoMember(269, IsRequired = false, Name=@"vipInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VipInfoResponse vipInfoResponse
    {
      get { return _vipInfoResponse; }
      set { _vipInfoResponse = value; }
    }
    /// <summary>
    /// vipRewardResponse uses key 0xF2 0x10, and assigning null drops it from the next write.
    /// </summary>
    private VipRewardResponse _vipRewardResponse = null;
    [global::ProtoBuf.ProtoMember(270, IsRequired = false, Name=@"vipRewardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VipRewardResponse vipRewardResponse
    {
      get { return _vipRewardResponse; }
      set { _vipRewardResponse = value; }
    }
    /// <summary>
    /// vipStoneInfoResponse has key 0xFA 0x10, the last key whose second byte is 0x10.
    /// </summary>
    private VipStoneInfoResponse _vipStoneInfoResponse = null;
    [global::ProtoBuf.ProtoMember(271, IsRequired = false, Name=@"vipStoneInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VipStoneInfoResponse vipStoneInfoResponse
    {
      get { return _vipStoneInfoResponse; }
      set { _vipStoneInfoResponse = value; }
    }
    /// <summary>
    /// Field 272 starts the second key byte 0x11, so vipStoneBuyResponse is keyed 0x82 0x11.
    /// </summary>
    private VipStoneBuyResponse _vipStoneBuyResponse = null;
    [global::ProtoBuf.ProtoMember(272, IsRequired = false, Name=@"vipStoneBuyResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VipStoneBuyResponse vipStoneBuyResponse
    {
      get { return _vipStoneBuyResponse; }
      set { _vipStoneBuyResponse = value; }
    }
    /// <summary>
    /// vipStoneRewardTakeResponse has key 0x8A 0x11 and ends the Vip run.
    /// </summary>
    private VipStoneRewardTakeResponse _vipStoneRewardTakeResponse = null;
    [global::ProtoBuf.ProtoMember(273, IsRequired = false, Name=@"vipStoneRewardTakeResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public VipStoneRewardTakeResponse vipStoneRewardTakeResponse
    {
      get { return _vipStoneRewardTakeResponse; }
      set { _vipStoneRewardTakeResponse = value; }
    }
    /// <summary>
    /// WeAwardReceiveResponse shares its type's name, and its Name string keeps the capital W. Its
    /// key is 0x92 0x11.
    /// </summary>
    private WeAwardReceiveResponse _WeAwardReceiveResponse = null;
    [global::ProtoBuf.ProtoMember(274, IsRequired = false, Name=@"WeAwardReceiveResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WeAwardReceiveResponse WeAwardReceiveResponse
    {
      get { return _WeAwardReceiveResponse; }
      set { _WeAwardReceiveResponse = value; }
    }
    /// <summary>
    /// clientJsonGetWeAwardResponse uses key 0x9A 0x11 and is the last of the six ClientJsonGet
    /// slots.
    /// </summary>
    private ClientJsonGetWeAwardResponse _clientJsonGetWeAwardResponse = null;
    [global::ProtoBuf.ProtoMember(275, IsRequired = false, Name=@"clientJsonGetWeAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClientJsonGetWeAwardResponse clientJsonGetWeAwardResponse
    {
      get { return _clientJsonGetWeAwardResponse; }
      set { _clientJsonGetWeAwardResponse = value; }
    }
    /// <summary>
    /// The Anniversary slots run from field 276 to field 278. anniversaryInfoResponse has key 0xA2
    /// 0x11.
    /// </summary>
    private AnniversaryInfoResponse _anniversaryInfoResponse = null;
    [global::ProtoBuf.ProtoMember(276, IsRequired = false, Name=@"anniversaryInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AnniversaryInfoResponse anniversaryInfoResponse
    {
      get { return _anniversaryInfoResponse; }
      set { _anniversaryInfoResponse = value; }
    }
    /// <summary>
    /// anniversaryDaysAwardResponse has key 0xAA 0x11 and is filled independently of the draw slot
    /// at field 278.
    /// </summary>
    private AnniversaryDaysAwardResponse _anniversaryDaysAwardResponse = null;
    [global::ProtoBuf.ProtoMember(277, IsRequired = false, Name=@"anniversaryDaysAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AnniversaryDaysAwardResponse anniversaryDaysAwardResponse
    {
      get { return _anniversaryDaysAwardResponse; }
      set { _anniversaryDaysAwardResponse = value; }
    }
    /// <summary>
    /// anniversaryDrawAwardResponse uses key 0xB2 0x11 and stays null until it is set or read.
    /// </summary>
    private AnniversaryDrawAwardResponse _anniversaryDrawAwardResponse = null;
    [global::ProtoBuf.ProtoMember(278, IsRequired = false, Name=@"anniversaryDrawAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AnniversaryDrawAwardResponse anniversaryDrawAwardResponse
    {
      get { return _anniversaryDrawAwardResponse; }
      set { _anniversaryDrawAwardResponse = value; }
    }
    /// <summary>
    /// chenMiGiftAwardResponse is the highest slot: field 279, key 2234, sent as 0xBA 0x11. A new
    /// slot would need an unused number such as 280.
    /// </summary>
    private ChenMiGiftAwardResponse _chenMiGiftAwardResponse = null;
    [global::ProtoBuf.ProtoMember(279, IsRequired = false, Name=@"chenMiGiftAwardResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChenMiGiftAwardResponse chenMiGiftAwardResponse
    {
      get { return _chenMiGiftAwardResponse; }
      set { _chenMiGiftAwardResponse = value; }
    }
    /// <summary>
    /// Holds input fields that this class does not map, such as a field numbered 280, so
    /// protobuf-net can write them back out unchanged. GetExtensionObject creates the holder only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
