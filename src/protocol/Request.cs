/*
 * Declares Request, a protobuf-net contract with 204 properties. Each property is an optional
 * sub-message of its own type under a field tag between 1 and 213, so one envelope type can carry
 * any mix of these payloads. Every property is a plain get/set over a private field that starts as
 * null. protobuf-net reads the ProtoMember attributes to write each non-null member as a
 * length-prefixed sub-message, and to fill the matching property when decoding. Nothing in the
 * class links members or counts how many are set, and incoming fields whose tag matches no member
 * are kept in the extension object through IExtensible.
 */
using System;
using ProtoBuf;

namespace protocol
{
    
        /// <summary>
        /// ProtoContract marks the type for protobuf-net, and its Name only appears in generated
        /// schema text, never in the encoded bytes. Serializable separately opts the type into
        /// runtime field-based serialization, which walks the private fields rather than these
        /// attributes. IExtensible, declared on the class, requires the single GetExtensionObject
        /// member at the bottom.
        /// </summary>
        [Serializable , ProtoContract(Name=@"Request")]
        public class Request : IExtensible
        {
          /// <summary>
          /// A fresh Request has every backing field null and no extension object, so serializing
          /// it before any assignment yields an empty byte sequence.
          /// </summary>
          private LoginRequest _loginRequest = null;
          /// <summary>
          /// Tag 1 gives the one-byte key 0x0A, computed as (1 &lt;&lt; 3) | 2, where 2 is the
          /// length-delimited wire type used for a sub-message under DataFormat.Default. Peers
          /// match on this number, never on the property name, so it must stay fixed once data has
          /// been exchanged.
          /// </summary>
          [ProtoMember(1, IsRequired = false, Name=@"loginRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LoginRequest loginRequest
          {
            // The getter never creates an instance. If tag 1 was absent from decoded input, this
            // returns null, so callers test it before use.
            get { return _loginRequest; }
            // The setter keeps the exact reference passed in, without copying, so edits made to
            // that LoginRequest after assignment still reach the bytes written later.
            set { _loginRequest = value; }
          }
          /// <summary>
          /// Leaving this null and assigning an empty BattleSyncRequest differ on the wire. Null
          /// writes nothing, while an empty instance still writes key 0x12 and length 0x00, two
          /// bytes in all.
          /// </summary>
          private BattleSyncRequest _battleSyncRequest = null;
          /// <summary>
          /// Tag 2 gives key 2 * 8 + 2 = 18, which is 0x12. Any key below 128 fits in one varint
          /// byte.
          /// </summary>
          [ProtoMember(2, IsRequired = false, Name=@"battleSyncRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleSyncRequest battleSyncRequest
          {
            // Reading has no side effects, so checking this property for null before choosing how
            // to handle a decoded Request changes nothing.
            get { return _battleSyncRequest; }
            // Assigning null clears the member, and the next serialization then omits tag 2
            // entirely.
            set { _battleSyncRequest = value; }
          }
          /// <summary>
          /// Members do not exclude one another. This one can be set alongside any other property,
          /// and each non-null member is written under its own tag.
          /// </summary>
          private BattleLoginRequest _battleLoginRequest = null;
          /// <summary>
          /// IsRequired = false lets decoding succeed when tag 3 is missing. The property just
          /// stays at its null default instead of raising an error.
          /// </summary>
          [ProtoMember(3, IsRequired = false, Name=@"battleLoginRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleLoginRequest battleLoginRequest
          {
            // Returns whatever instance decoding or a caller stored. Two Requests given the same
            // BattleLoginRequest share it, so a change made through one is seen through the other.
            get { return _battleLoginRequest; }
            set { _battleLoginRequest = value; }
          }
          /// <summary>
          /// The null initializer agrees with the DefaultValue(null) attribute below, so an
          /// unassigned member counts as default and no key is written for it.
          /// </summary>
          private BattleSelHeroRequest _battleSelHeroRequest = null;
          /// <summary>
          /// Tag 4 key: 4 * 8 + 2 = 34, the byte 0x22.
          /// </summary>
          [ProtoMember(4, IsRequired = false, Name=@"battleSelHeroRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleSelHeroRequest battleSelHeroRequest
          {
            get { return _battleSelHeroRequest; }
            set { _battleSelHeroRequest = value; }
          }
          /// <summary>
          /// A body under 128 bytes needs a one-byte length. For example, a 20-byte
          /// BattleLoadingRequest body is written as key 0x2A, length 0x14, then the 20 bytes, 22
          /// bytes in all.
          /// </summary>
          private BattleLoadingRequest _battleLoadingRequest = null;
          /// <summary>
          /// Tag 5 key: 5 * 8 + 2 = 42, the byte 0x2A.
          /// </summary>
          [ProtoMember(5, IsRequired = false, Name=@"battleLoadingRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleLoadingRequest battleLoadingRequest
          {
            get { return _battleLoadingRequest; }
            set { _battleLoadingRequest = value; }
          }
          /// <summary>
          /// Only the tag and the declared type shape the bytes. The Name string in the attribute
          /// below feeds schema output and never appears on the wire.
          /// </summary>
          private TeamCreateRequest _teamCreateRequest = null;
          /// <summary>
          /// Tag 6 key: 6 * 8 + 2 = 50, the byte 0x32.
          /// </summary>
          [ProtoMember(6, IsRequired = false, Name=@"teamCreateRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamCreateRequest teamCreateRequest
          {
            get { return _teamCreateRequest; }
            // No check runs on set, so any TeamCreateRequest is accepted and later written as it
            // stands, including one with none of its own fields filled.
            set { _teamCreateRequest = value; }
          }
          /// <summary>
          /// A larger body grows the length prefix. A 300-byte BattleEndRequest needs the varint
          /// 0xAC 0x02 (300 = 2 * 128 + 44, and 44 with the continuation bit set is 0xAC), so the
          /// member takes 1 + 2 + 300 = 303 bytes.
          /// </summary>
          private BattleEndRequest _battleEndRequest = null;
          /// <summary>
          /// Tag 7 key: 7 * 8 + 2 = 58, the byte 0x3A.
          /// </summary>
          [ProtoMember(7, IsRequired = false, Name=@"battleEndRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleEndRequest battleEndRequest
          {
            get { return _battleEndRequest; }
            set { _battleEndRequest = value; }
          }
          /// <summary>
          /// If tag 8 occurs more than once in one input, protobuf merge rules fold the later
          /// occurrence into the HeroBuyRequest already held instead of replacing it.
          /// </summary>
          private HeroBuyRequest _heroBuyRequest = null;
          /// <summary>
          /// Tag 8 key: 8 * 8 + 2 = 66, the byte 0x42.
          /// </summary>
          [ProtoMember(8, IsRequired = false, Name=@"heroBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroBuyRequest heroBuyRequest
          {
            // After decoding, null here means tag 8 never appeared. A present but empty
            // sub-message still produces a non-null object with its own fields at their defaults.
            get { return _heroBuyRequest; }
            set { _heroBuyRequest = value; }
          }
          private SkinBuyRequest _skinBuyRequest = null;
          /// <summary>
          /// Tag 9 key: 9 * 8 + 2 = 74, the byte 0x4A.
          /// </summary>
          [ProtoMember(9, IsRequired = false, Name=@"skinBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public SkinBuyRequest skinBuyRequest
          {
            get { return _skinBuyRequest; }
            // Assigning again replaces the reference outright. The previous SkinBuyRequest is
            // neither merged nor reused.
            set { _skinBuyRequest = value; }
          }
          private MedalDrawRequest _medalDrawRequest = null;
          /// <summary>
          /// Tag 10 key: 10 * 8 + 2 = 82, the byte 0x52.
          /// </summary>
          [ProtoMember(10, IsRequired = false, Name=@"medalDrawRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalDrawRequest medalDrawRequest
          {
            get { return _medalDrawRequest; }
            set { _medalDrawRequest = value; }
          }
          /// <summary>
          /// Tag 11 is bound to MedalBuyRequest: bytes under that number are always decoded as this
          /// type. Moving the number to another type would make existing data decode into the wrong
          /// shape.
          /// </summary>
          private MedalBuyRequest _medalBuyRequest = null;
          /// <summary>
          /// Tag 11 key: 11 * 8 + 2 = 90, the byte 0x5A.
          /// </summary>
          [ProtoMember(11, IsRequired = false, Name=@"medalBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalBuyRequest medalBuyRequest
          {
            get { return _medalBuyRequest; }
            set { _medalBuyRequest = value; }
          }
          private MedalAdornBuyRequest _medalAdornBuyRequest = null;
          /// <summary>
          /// Tag 12 key: 12 * 8 + 2 = 98, the byte 0x62.
          /// </summary>
          [ProtoMember(12, IsRequired = false, Name=@"medalAdornBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalAdornBuyRequest medalAdornBuyRequest
          {
            get { return _medalAdornBuyRequest; }
            set { _medalAdornBuyRequest = value; }
          }
          private MedalUpRequest _medalUpRequest = null;
          /// <summary>
          /// Tag 13 key: 13 * 8 + 2 = 106, the byte 0x6A.
          /// </summary>
          [ProtoMember(13, IsRequired = false, Name=@"medalUpRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalUpRequest medalUpRequest
          {
            get { return _medalUpRequest; }
            set { _medalUpRequest = value; }
          }
          private MedalDownRequest _medalDownRequest = null;
          /// <summary>
          /// Tag 14 key: 14 * 8 + 2 = 114, the byte 0x72.
          /// </summary>
          [ProtoMember(14, IsRequired = false, Name=@"medalDownRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalDownRequest medalDownRequest
          {
            get { return _medalDownRequest; }
            set { _medalDownRequest = value; }
          }
          /// <summary>
          /// Declaration order in the class plays no part in matching. Each value is found by its
          /// tag, so members can be rearranged here without touching the wire format.
          /// </summary>
          private MedalOpenPageRequest _medalOpenPageRequest = null;
          /// <summary>
          /// Tag 15 is the last whose key fits in one byte: 15 * 8 + 2 = 122 = 0x7A, still below
          /// 128. Every later tag in this class costs two key bytes.
          /// </summary>
          [ProtoMember(15, IsRequired = false, Name=@"medalOpenPageRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalOpenPageRequest medalOpenPageRequest
          {
            get { return _medalOpenPageRequest; }
            set { _medalOpenPageRequest = value; }
          }
          /// <summary>
          /// Tags 16 and 17 have no member in this class. Incoming fields with those numbers map to
          /// no property and are kept in the extension object.
          /// </summary>
          private MedalSkillActiveRequest _medalSkillActiveRequest = null;
          /// <summary>
          /// Tag 18 key is 18 * 8 + 2 = 146, which is over 127, so it takes two varint bytes. 146 -
          /// 128 = 18 with the continuation bit gives 0x92, followed by 0x01.
          /// </summary>
          [ProtoMember(18, IsRequired = false, Name=@"medalSkillActiveRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalSkillActiveRequest medalSkillActiveRequest
          {
            get { return _medalSkillActiveRequest; }
            set { _medalSkillActiveRequest = value; }
          }
          /// <summary>
          /// A new member placed on one of the unused numbers, such as 16 or 17, would receive any
          /// bytes already carrying that tag the next time such data is decoded.
          /// </summary>
          private MedalSkillEquipRequest _medalSkillEquipRequest = null;
          /// <summary>
          /// For tags 16 to 2047 the two key bytes follow one pattern: first 0x82 + 8 * (tag mod
          /// 16), then tag / 16. Tag 19 gives 0x82 + 24 = 0x9A and 19 / 16 = 1, so 0x9A 0x01.
          /// </summary>
          [ProtoMember(19, IsRequired = false, Name=@"medalSkillEquipRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalSkillEquipRequest medalSkillEquipRequest
          {
            get { return _medalSkillEquipRequest; }
            set { _medalSkillEquipRequest = value; }
          }
          private MedalAllDownRequest _medalAllDownRequest = null;
          /// <summary>
          /// Tag 20 by that pattern: 20 mod 16 = 4, so 0x82 + 32 = 0xA2, then 0x01.
          /// </summary>
          [ProtoMember(20, IsRequired = false, Name=@"medalAllDownRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalAllDownRequest medalAllDownRequest
          {
            get { return _medalAllDownRequest; }
            set { _medalAllDownRequest = value; }
          }
          private MedalSellRequest _medalSellRequest = null;
          /// <summary>
          /// Tag 21 key bytes: 0xAA 0x01.
          /// </summary>
          [ProtoMember(21, IsRequired = false, Name=@"medalSellRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalSellRequest medalSellRequest
          {
            get { return _medalSellRequest; }
            set { _medalSellRequest = value; }
          }
          private MedalSellBatchRequest _medalSellBatchRequest = null;
          /// <summary>
          /// Tag 22 key bytes: 0xB2 0x01.
          /// </summary>
          [ProtoMember(22, IsRequired = false, Name=@"medalSellBatchRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalSellBatchRequest medalSellBatchRequest
          {
            get { return _medalSellBatchRequest; }
            set { _medalSellBatchRequest = value; }
          }
          private FriendAddSearchRequest _friendAddSearchRequest = null;
          /// <summary>
          /// Tag 23 key bytes: 0xBA 0x01.
          /// </summary>
          [ProtoMember(23, IsRequired = false, Name=@"friendAddSearchRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendAddSearchRequest friendAddSearchRequest
          {
            get { return _friendAddSearchRequest; }
            set { _friendAddSearchRequest = value; }
          }
          private FriendApplyRequest _friendApplyRequest = null;
          /// <summary>
          /// Tag 24 key bytes: 0xC2 0x01.
          /// </summary>
          [ProtoMember(24, IsRequired = false, Name=@"friendApplyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendApplyRequest friendApplyRequest
          {
            get { return _friendApplyRequest; }
            set { _friendApplyRequest = value; }
          }
          private FriendReplyRequest _friendReplyRequest = null;
          /// <summary>
          /// Tag 25 key bytes: 0xCA 0x01.
          /// </summary>
          [ProtoMember(25, IsRequired = false, Name=@"friendReplyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendReplyRequest friendReplyRequest
          {
            get { return _friendReplyRequest; }
            set { _friendReplyRequest = value; }
          }
          private FriendDeleteRequest _friendDeleteRequest = null;
          /// <summary>
          /// Tag 26 key bytes: 0xD2 0x01.
          /// </summary>
          [ProtoMember(26, IsRequired = false, Name=@"friendDeleteRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendDeleteRequest friendDeleteRequest
          {
            get { return _friendDeleteRequest; }
            set { _friendDeleteRequest = value; }
          }
          private ArenaSubRankListRequest _arenaSubRankListRequest = null;
          /// <summary>
          /// Tag 27 key bytes: 0xDA 0x01.
          /// </summary>
          [ProtoMember(27, IsRequired = false, Name=@"arenaSubRankListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArenaSubRankListRequest arenaSubRankListRequest
          {
            get { return _arenaSubRankListRequest; }
            set { _arenaSubRankListRequest = value; }
          }
          private ArenaSubRankRequest _arenaSubRankRequest = null;
          /// <summary>
          /// Tag 28 key bytes: 0xE2 0x01.
          /// </summary>
          [ProtoMember(28, IsRequired = false, Name=@"arenaSubRankRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArenaSubRankRequest arenaSubRankRequest
          {
            get { return _arenaSubRankRequest; }
            set { _arenaSubRankRequest = value; }
          }
          private TeamJoinRequest _teamJoinRequest = null;
          /// <summary>
          /// Tag 29 key bytes: 0xEA 0x01.
          /// </summary>
          [ProtoMember(29, IsRequired = false, Name=@"teamJoinRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamJoinRequest teamJoinRequest
          {
            get { return _teamJoinRequest; }
            set { _teamJoinRequest = value; }
          }
          private TeamApplyRequest _teamApplyRequest = null;
          /// <summary>
          /// Tag 30 key bytes: 0xF2 0x01.
          /// </summary>
          [ProtoMember(30, IsRequired = false, Name=@"teamApplyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamApplyRequest teamApplyRequest
          {
            get { return _teamApplyRequest; }
            set { _teamApplyRequest = value; }
          }
          private TeamRefuseRequest _teamRefuseRequest = null;
          /// <summary>
          /// Tag 31 key bytes: 0xFA 0x01, the highest first byte the pattern produces before the
          /// second byte steps up.
          /// </summary>
          [ProtoMember(31, IsRequired = false, Name=@"teamRefuseRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamRefuseRequest teamRefuseRequest
          {
            get { return _teamRefuseRequest; }
            set { _teamRefuseRequest = value; }
          }
          private NameSetRequest _nameSetRequest = null;
          /// <summary>
          /// Tag 32 starts a new run of 16: 32 mod 16 = 0 gives 0x82, and 32 / 16 = 2 gives 0x02.
          /// Tags 32 to 47 all end in 0x02.
          /// </summary>
          [ProtoMember(32, IsRequired = false, Name=@"nameSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public NameSetRequest nameSetRequest
          {
            get { return _nameSetRequest; }
            set { _nameSetRequest = value; }
          }
          private FCMSetRequest _fCMSetRequest = null;
          /// <summary>
          /// Tag 33 key bytes: 0x8A 0x02.
          /// </summary>
          [ProtoMember(33, IsRequired = false, Name=@"fCMSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FCMSetRequest fCMSetRequest
          {
            get { return _fCMSetRequest; }
            set { _fCMSetRequest = value; }
          }
          private RankListRequest _rankListRequest = null;
          /// <summary>
          /// Tag 34 key bytes: 0x92 0x02.
          /// </summary>
          [ProtoMember(34, IsRequired = false, Name=@"rankListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public RankListRequest rankListRequest
          {
            get { return _rankListRequest; }
            set { _rankListRequest = value; }
          }
          private BattleServerBattleEndRequest _battleServerBattleEndRequest = null;
          /// <summary>
          /// Tag 35 key bytes: 0x9A 0x02.
          /// </summary>
          [ProtoMember(35, IsRequired = false, Name=@"battleServerBattleEndRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleServerBattleEndRequest battleServerBattleEndRequest
          {
            get { return _battleServerBattleEndRequest; }
            set { _battleServerBattleEndRequest = value; }
          }
          private MailReadRequest _mailReadRequest = null;
          /// <summary>
          /// Tag 36 key bytes: 0xA2 0x02.
          /// </summary>
          [ProtoMember(36, IsRequired = false, Name=@"mailReadRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MailReadRequest mailReadRequest
          {
            get { return _mailReadRequest; }
            set { _mailReadRequest = value; }
          }
          private MailRewardRequest _mailRewardRequest = null;
          /// <summary>
          /// Tag 37 key bytes: 0xAA 0x02.
          /// </summary>
          [ProtoMember(37, IsRequired = false, Name=@"mailRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MailRewardRequest mailRewardRequest
          {
            get { return _mailRewardRequest; }
            set { _mailRewardRequest = value; }
          }
          private MailDelRequest _mailDelRequest = null;
          /// <summary>
          /// Tag 38 key bytes: 0xB2 0x02.
          /// </summary>
          [ProtoMember(38, IsRequired = false, Name=@"mailDelRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MailDelRequest mailDelRequest
          {
            get { return _mailDelRequest; }
            set { _mailDelRequest = value; }
          }
          private BattleStartRequest _battleStartRequest = null;
          /// <summary>
          /// Tag 39 key bytes: 0xBA 0x02.
          /// </summary>
          [ProtoMember(39, IsRequired = false, Name=@"battleStartRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleStartRequest battleStartRequest
          {
            get { return _battleStartRequest; }
            set { _battleStartRequest = value; }
          }
          private AchievementRewardRequest _achievementRewardRequest = null;
          /// <summary>
          /// Tag 40 key bytes: 0xC2 0x02.
          /// </summary>
          [ProtoMember(40, IsRequired = false, Name=@"achievementRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public AchievementRewardRequest achievementRewardRequest
          {
            get { return _achievementRewardRequest; }
            set { _achievementRewardRequest = value; }
          }
          private UserInfoBaseRequest _userInfoBaseRequest = null;
          /// <summary>
          /// Tag 41 key bytes: 0xCA 0x02.
          /// </summary>
          [ProtoMember(41, IsRequired = false, Name=@"userInfoBaseRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public UserInfoBaseRequest userInfoBaseRequest
          {
            get { return _userInfoBaseRequest; }
            set { _userInfoBaseRequest = value; }
          }
          private UserInfoBattleRequest _userInfoBattleRequest = null;
          /// <summary>
          /// Tag 42 key bytes: 0xD2 0x02.
          /// </summary>
          [ProtoMember(42, IsRequired = false, Name=@"userInfoBattleRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public UserInfoBattleRequest userInfoBattleRequest
          {
            get { return _userInfoBattleRequest; }
            set { _userInfoBattleRequest = value; }
          }
          private UserInfoScoreRequest _userInfoScoreRequest = null;
          /// <summary>
          /// Tag 43 key bytes: 0xDA 0x02.
          /// </summary>
          [ProtoMember(43, IsRequired = false, Name=@"userInfoScoreRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public UserInfoScoreRequest userInfoScoreRequest
          {
            get { return _userInfoScoreRequest; }
            set { _userInfoScoreRequest = value; }
          }
          private UserInfoHeroRequest _userInfoHeroRequest = null;
          /// <summary>
          /// Tag 44 key bytes: 0xE2 0x02.
          /// </summary>
          [ProtoMember(44, IsRequired = false, Name=@"userInfoHeroRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public UserInfoHeroRequest userInfoHeroRequest
          {
            get { return _userInfoHeroRequest; }
            set { _userInfoHeroRequest = value; }
          }
          private UserInfoBattleRecordRequest _userInfoBattleRecordRequest = null;
          /// <summary>
          /// Tag 45 key bytes: 0xEA 0x02.
          /// </summary>
          [ProtoMember(45, IsRequired = false, Name=@"userInfoBattleRecordRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public UserInfoBattleRecordRequest userInfoBattleRecordRequest
          {
            get { return _userInfoBattleRecordRequest; }
            set { _userInfoBattleRecordRequest = value; }
          }
          private ChatSendRequest _chatSendRequest = null;
          /// <summary>
          /// Tag 46 key bytes: 0xF2 0x02.
          /// </summary>
          [ProtoMember(46, IsRequired = false, Name=@"chatSendRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatSendRequest chatSendRequest
          {
            get { return _chatSendRequest; }
            set { _chatSendRequest = value; }
          }
          private ChatListRequest _chatListRequest = null;
          /// <summary>
          /// Tag 47 key bytes: 0xFA 0x02.
          /// </summary>
          [ProtoMember(47, IsRequired = false, Name=@"chatListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatListRequest chatListRequest
          {
            get { return _chatListRequest; }
            set { _chatListRequest = value; }
          }
          private TaskDailyRewardRequest _taskDailyRewardRequest = null;
          /// <summary>
          /// Tag 48 key bytes: 0x82 0x03, the first of the run ending in 0x03.
          /// </summary>
          [ProtoMember(48, IsRequired = false, Name=@"taskDailyRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TaskDailyRewardRequest taskDailyRewardRequest
          {
            get { return _taskDailyRewardRequest; }
            set { _taskDailyRewardRequest = value; }
          }
          private TaskWeeklyAcRewardRequest _taskWeeklyAcRewardRequest = null;
          /// <summary>
          /// Tag 49 key bytes: 0x8A 0x03.
          /// </summary>
          [ProtoMember(49, IsRequired = false, Name=@"taskWeeklyAcRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TaskWeeklyAcRewardRequest taskWeeklyAcRewardRequest
          {
            get { return _taskWeeklyAcRewardRequest; }
            set { _taskWeeklyAcRewardRequest = value; }
          }
          private GxGetRequest _gxGetRequest = null;
          /// <summary>
          /// Tag 50 key bytes: 0x92 0x03.
          /// </summary>
          [ProtoMember(50, IsRequired = false, Name=@"gxGetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public GxGetRequest gxGetRequest
          {
            get { return _gxGetRequest; }
            set { _gxGetRequest = value; }
          }
          private ClientErrorRequest _clientErrorRequest = null;
          /// <summary>
          /// Tag 51 key bytes: 0x9A 0x03.
          /// </summary>
          [ProtoMember(51, IsRequired = false, Name=@"clientErrorRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ClientErrorRequest clientErrorRequest
          {
            get { return _clientErrorRequest; }
            set { _clientErrorRequest = value; }
          }
          private HeadImageChangeRequest _headImageChangeRequest = null;
          /// <summary>
          /// Tag 52 key bytes: 0xA2 0x03.
          /// </summary>
          [ProtoMember(52, IsRequired = false, Name=@"headImageChangeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeadImageChangeRequest headImageChangeRequest
          {
            get { return _headImageChangeRequest; }
            set { _headImageChangeRequest = value; }
          }
          private SkinEquipRequest _skinEquipRequest = null;
          /// <summary>
          /// Tag 53 key bytes: 0xAA 0x03.
          /// </summary>
          [ProtoMember(53, IsRequired = false, Name=@"skinEquipRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public SkinEquipRequest skinEquipRequest
          {
            get { return _skinEquipRequest; }
            set { _skinEquipRequest = value; }
          }
          private ChatTextCheckRequest _chatTextCheckRequest = null;
          /// <summary>
          /// Tag 54 key bytes: 0xB2 0x03.
          /// </summary>
          [ProtoMember(54, IsRequired = false, Name=@"chatTextCheckRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatTextCheckRequest chatTextCheckRequest
          {
            get { return _chatTextCheckRequest; }
            set { _chatTextCheckRequest = value; }
          }
          private ExchangeCodeRequest _exchangeCodeRequest = null;
          /// <summary>
          /// Tag 55 key bytes: 0xBA 0x03.
          /// </summary>
          [ProtoMember(55, IsRequired = false, Name=@"exchangeCodeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ExchangeCodeRequest exchangeCodeRequest
          {
            get { return _exchangeCodeRequest; }
            set { _exchangeCodeRequest = value; }
          }
          private ItemNumListRequest _itemNumListRequest = null;
          /// <summary>
          /// Tag 56 key bytes: 0xC2 0x03.
          /// </summary>
          [ProtoMember(56, IsRequired = false, Name=@"itemNumListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ItemNumListRequest itemNumListRequest
          {
            get { return _itemNumListRequest; }
            set { _itemNumListRequest = value; }
          }
          private ItemNumRequest _itemNumRequest = null;
          /// <summary>
          /// Tag 57 key bytes: 0xCA 0x03.
          /// </summary>
          [ProtoMember(57, IsRequired = false, Name=@"itemNumRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ItemNumRequest itemNumRequest
          {
            get { return _itemNumRequest; }
            set { _itemNumRequest = value; }
          }
          private HeadImageBuyRequest _headImageBuyRequest = null;
          /// <summary>
          /// Tag 58 key bytes: 0xD2 0x03.
          /// </summary>
          [ProtoMember(58, IsRequired = false, Name=@"headImageBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeadImageBuyRequest headImageBuyRequest
          {
            get { return _headImageBuyRequest; }
            set { _headImageBuyRequest = value; }
          }
          private ArmyCreateRequest _armyCreateRequest = null;
          /// <summary>
          /// Tag 59 key bytes: 0xDA 0x03.
          /// </summary>
          [ProtoMember(59, IsRequired = false, Name=@"armyCreateRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyCreateRequest armyCreateRequest
          {
            get { return _armyCreateRequest; }
            set { _armyCreateRequest = value; }
          }
          private ArmyJoinRequest _armyJoinRequest = null;
          /// <summary>
          /// Tag 60 key bytes: 0xE2 0x03.
          /// </summary>
          [ProtoMember(60, IsRequired = false, Name=@"armyJoinRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyJoinRequest armyJoinRequest
          {
            get { return _armyJoinRequest; }
            set { _armyJoinRequest = value; }
          }
          private ArmyKickRequest _armyKickRequest = null;
          /// <summary>
          /// Tag 61 key bytes: 0xEA 0x03.
          /// </summary>
          [ProtoMember(61, IsRequired = false, Name=@"armyKickRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyKickRequest armyKickRequest
          {
            get { return _armyKickRequest; }
            set { _armyKickRequest = value; }
          }
          private ArmySearchRequest _armySearchRequest = null;
          /// <summary>
          /// Tag 62 key bytes: 0xF2 0x03.
          /// </summary>
          [ProtoMember(62, IsRequired = false, Name=@"armySearchRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmySearchRequest armySearchRequest
          {
            get { return _armySearchRequest; }
            set { _armySearchRequest = value; }
          }
          private ArmyListRequest _armyListRequest = null;
          /// <summary>
          /// Tag 63 key bytes: 0xFA 0x03.
          /// </summary>
          [ProtoMember(63, IsRequired = false, Name=@"armyListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyListRequest armyListRequest
          {
            get { return _armyListRequest; }
            set { _armyListRequest = value; }
          }
          private HeadBoxChangeRequest _headBoxChangeRequest = null;
          /// <summary>
          /// Tag 64 key bytes: 0x82 0x04, starting the run ending in 0x04.
          /// </summary>
          [ProtoMember(64, IsRequired = false, Name=@"headBoxChangeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeadBoxChangeRequest headBoxChangeRequest
          {
            get { return _headBoxChangeRequest; }
            set { _headBoxChangeRequest = value; }
          }
          private ArmyRenameRequest _armyRenameRequest = null;
          /// <summary>
          /// Tag 65 key bytes: 0x8A 0x04.
          /// </summary>
          [ProtoMember(65, IsRequired = false, Name=@"armyRenameRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRenameRequest armyRenameRequest
          {
            get { return _armyRenameRequest; }
            set { _armyRenameRequest = value; }
          }
          private ArmyRankIdSetRequest _armyRankIdSetRequest = null;
          /// <summary>
          /// Tag 66 key bytes: 0x92 0x04.
          /// </summary>
          [ProtoMember(66, IsRequired = false, Name=@"armyRankIdSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRankIdSetRequest armyRankIdSetRequest
          {
            get { return _armyRankIdSetRequest; }
            set { _armyRankIdSetRequest = value; }
          }
          private ArmyCommanderSetRequest _armyCommanderSetRequest = null;
          /// <summary>
          /// Tag 67 key bytes: 0x9A 0x04.
          /// </summary>
          [ProtoMember(67, IsRequired = false, Name=@"armyCommanderSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyCommanderSetRequest armyCommanderSetRequest
          {
            get { return _armyCommanderSetRequest; }
            set { _armyCommanderSetRequest = value; }
          }
          private ArmyTransferRequest _armyTransferRequest = null;
          /// <summary>
          /// Tag 68 key bytes: 0xA2 0x04.
          /// </summary>
          [ProtoMember(68, IsRequired = false, Name=@"armyTransferRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyTransferRequest armyTransferRequest
          {
            get { return _armyTransferRequest; }
            set { _armyTransferRequest = value; }
          }
          private ArmyNoticeSetRequest _armyNoticeSetRequest = null;
          /// <summary>
          /// Tag 69 key bytes: 0xAA 0x04.
          /// </summary>
          [ProtoMember(69, IsRequired = false, Name=@"armyNoticeSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyNoticeSetRequest armyNoticeSetRequest
          {
            get { return _armyNoticeSetRequest; }
            set { _armyNoticeSetRequest = value; }
          }
          private ArmyChatInfoListRequest _armyChatInfoListRequest = null;
          /// <summary>
          /// Tag 70 key bytes: 0xB2 0x04.
          /// </summary>
          [ProtoMember(70, IsRequired = false, Name=@"armyChatInfoListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyChatInfoListRequest armyChatInfoListRequest
          {
            get { return _armyChatInfoListRequest; }
            set { _armyChatInfoListRequest = value; }
          }
          private ArmyRankListRequest _armyRankListRequest = null;
          /// <summary>
          /// Tag 71 key bytes: 0xBA 0x04.
          /// </summary>
          [ProtoMember(71, IsRequired = false, Name=@"armyRankListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRankListRequest armyRankListRequest
          {
            get { return _armyRankListRequest; }
            set { _armyRankListRequest = value; }
          }
          private ArmyRedSendRequest _armyRedSendRequest = null;
          /// <summary>
          /// Tag 72 key bytes: 0xC2 0x04.
          /// </summary>
          [ProtoMember(72, IsRequired = false, Name=@"armyRedSendRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRedSendRequest armyRedSendRequest
          {
            get { return _armyRedSendRequest; }
            set { _armyRedSendRequest = value; }
          }
          private ArmyDevoteSendRequest _armyDevoteSendRequest = null;
          /// <summary>
          /// Tag 73 key bytes: 0xCA 0x04.
          /// </summary>
          [ProtoMember(73, IsRequired = false, Name=@"armyDevoteSendRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyDevoteSendRequest armyDevoteSendRequest
          {
            get { return _armyDevoteSendRequest; }
            set { _armyDevoteSendRequest = value; }
          }
          private ArmyDevoteRewardRequest _armyDevoteRewardRequest = null;
          /// <summary>
          /// Tag 74 key bytes: 0xD2 0x04.
          /// </summary>
          [ProtoMember(74, IsRequired = false, Name=@"armyDevoteRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyDevoteRewardRequest armyDevoteRewardRequest
          {
            get { return _armyDevoteRewardRequest; }
            set { _armyDevoteRewardRequest = value; }
          }
          private ArmyRedGetRequest _armyRedGetRequest = null;
          /// <summary>
          /// Tag 75 key bytes: 0xDA 0x04.
          /// </summary>
          [ProtoMember(75, IsRequired = false, Name=@"armyRedGetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRedGetRequest armyRedGetRequest
          {
            get { return _armyRedGetRequest; }
            set { _armyRedGetRequest = value; }
          }
          private ArmyRedInfoRequest _armyRedInfoRequest = null;
          /// <summary>
          /// Tag 76 key bytes: 0xE2 0x04.
          /// </summary>
          [ProtoMember(76, IsRequired = false, Name=@"armyRedInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRedInfoRequest armyRedInfoRequest
          {
            get { return _armyRedInfoRequest; }
            set { _armyRedInfoRequest = value; }
          }
          private ArmyShopBuyRequest _armyShopBuyRequest = null;
          /// <summary>
          /// Tag 77 key bytes: 0xEA 0x04.
          /// </summary>
          [ProtoMember(77, IsRequired = false, Name=@"armyShopBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyShopBuyRequest armyShopBuyRequest
          {
            get { return _armyShopBuyRequest; }
            set { _armyShopBuyRequest = value; }
          }
          private ArmySetIconTextRequest _armySetIconTextRequest = null;
          /// <summary>
          /// Tag 78 key bytes: 0xF2 0x04.
          /// </summary>
          [ProtoMember(78, IsRequired = false, Name=@"armySetIconTextRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmySetIconTextRequest armySetIconTextRequest
          {
            get { return _armySetIconTextRequest; }
            set { _armySetIconTextRequest = value; }
          }
          /// <summary>
          /// Tag 79 has no member here, so the numbering jumps from 78 to 80. Data carrying tag 79
          /// lands in the extension object.
          /// </summary>
          private LuckDrawRequest _luckDrawRequest = null;
          /// <summary>
          /// Tag 80 key bytes: 0x82 0x05, since 80 mod 16 = 0 and 80 / 16 = 5.
          /// </summary>
          [ProtoMember(80, IsRequired = false, Name=@"luckDrawRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LuckDrawRequest luckDrawRequest
          {
            get { return _luckDrawRequest; }
            set { _luckDrawRequest = value; }
          }
          private SkinBuyForFriendRequest _skinBuyForFriendRequest = null;
          /// <summary>
          /// Tag 81 key bytes: 0x8A 0x05.
          /// </summary>
          [ProtoMember(81, IsRequired = false, Name=@"skinBuyForFriendRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public SkinBuyForFriendRequest skinBuyForFriendRequest
          {
            get { return _skinBuyForFriendRequest; }
            set { _skinBuyForFriendRequest = value; }
          }
          private BattleLikeRequest _battleLikeRequest = null;
          /// <summary>
          /// Tag 82 key bytes: 0x92 0x05.
          /// </summary>
          [ProtoMember(82, IsRequired = false, Name=@"battleLikeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleLikeRequest battleLikeRequest
          {
            get { return _battleLikeRequest; }
            set { _battleLikeRequest = value; }
          }
          private BattleReportRequest _battleReportRequest = null;
          /// <summary>
          /// Tag 83 key bytes: 0x9A 0x05.
          /// </summary>
          [ProtoMember(83, IsRequired = false, Name=@"battleReportRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleReportRequest battleReportRequest
          {
            get { return _battleReportRequest; }
            set { _battleReportRequest = value; }
          }
          private ActionConditionListRequest _actionConditionListRequest = null;
          /// <summary>
          /// Tag 84 key bytes: 0xA2 0x05.
          /// </summary>
          [ProtoMember(84, IsRequired = false, Name=@"actionConditionListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ActionConditionListRequest actionConditionListRequest
          {
            get { return _actionConditionListRequest; }
            set { _actionConditionListRequest = value; }
          }
          private ActionConditionAwardRequest _actionConditionAwardRequest = null;
          /// <summary>
          /// Tag 85 key bytes: 0xAA 0x05.
          /// </summary>
          [ProtoMember(85, IsRequired = false, Name=@"actionConditionAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ActionConditionAwardRequest actionConditionAwardRequest
          {
            get { return _actionConditionAwardRequest; }
            set { _actionConditionAwardRequest = value; }
          }
          private FirstRechargeRewardRequest _firstRechargeRewardRequest = null;
          /// <summary>
          /// Tag 86 key bytes: 0xB2 0x05.
          /// </summary>
          [ProtoMember(86, IsRequired = false, Name=@"firstRechargeRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FirstRechargeRewardRequest firstRechargeRewardRequest
          {
            get { return _firstRechargeRewardRequest; }
            set { _firstRechargeRewardRequest = value; }
          }
          private VipRewardRequest _vipRewardRequest = null;
          /// <summary>
          /// Tag 87 key bytes: 0xBA 0x05.
          /// </summary>
          [ProtoMember(87, IsRequired = false, Name=@"vipRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public VipRewardRequest vipRewardRequest
          {
            get { return _vipRewardRequest; }
            set { _vipRewardRequest = value; }
          }
          private ChatReportRequest _chatReportRequest = null;
          /// <summary>
          /// Tag 88 key bytes: 0xC2 0x05.
          /// </summary>
          [ProtoMember(88, IsRequired = false, Name=@"chatReportRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatReportRequest chatReportRequest
          {
            get { return _chatReportRequest; }
            set { _chatReportRequest = value; }
          }
          private SuiShopBuyRequest _suiShopBuyRequest = null;
          /// <summary>
          /// Tag 89 key bytes: 0xCA 0x05.
          /// </summary>
          [ProtoMember(89, IsRequired = false, Name=@"suiShopBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public SuiShopBuyRequest suiShopBuyRequest
          {
            get { return _suiShopBuyRequest; }
            set { _suiShopBuyRequest = value; }
          }
          private ChatBlackListAddRequest _chatBlackListAddRequest = null;
          /// <summary>
          /// Tag 90 key bytes: 0xD2 0x05.
          /// </summary>
          [ProtoMember(90, IsRequired = false, Name=@"chatBlackListAddRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatBlackListAddRequest chatBlackListAddRequest
          {
            get { return _chatBlackListAddRequest; }
            set { _chatBlackListAddRequest = value; }
          }
          private ChatBlackListRemoveRequest _chatBlackListRemoveRequest = null;
          /// <summary>
          /// Tag 91 key bytes: 0xDA 0x05.
          /// </summary>
          [ProtoMember(91, IsRequired = false, Name=@"chatBlackListRemoveRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatBlackListRemoveRequest chatBlackListRemoveRequest
          {
            get { return _chatBlackListRemoveRequest; }
            set { _chatBlackListRemoveRequest = value; }
          }
          private VipShowLevelSetRequest _vipShowLevelSetRequest = null;
          /// <summary>
          /// Tag 92 key bytes: 0xE2 0x05.
          /// </summary>
          [ProtoMember(92, IsRequired = false, Name=@"vipShowLevelSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public VipShowLevelSetRequest vipShowLevelSetRequest
          {
            get { return _vipShowLevelSetRequest; }
            set { _vipShowLevelSetRequest = value; }
          }
          private ChatBoxIdSetRequest _chatBoxIdSetRequest = null;
          /// <summary>
          /// Tag 93 key bytes: 0xEA 0x05.
          /// </summary>
          [ProtoMember(93, IsRequired = false, Name=@"chatBoxIdSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatBoxIdSetRequest chatBoxIdSetRequest
          {
            get { return _chatBoxIdSetRequest; }
            set { _chatBoxIdSetRequest = value; }
          }
          /// <summary>
          /// Tag 94 has no member here; this member uses 95.
          /// </summary>
          private HeroLuckDrawRequest _heroLuckDrawRequest = null;
          /// <summary>
          /// Tag 95 key bytes: 95 mod 16 = 15, so 0xFA, then 95 / 16 = 5, giving 0xFA 0x05.
          /// </summary>
          [ProtoMember(95, IsRequired = false, Name=@"heroLuckDrawRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroLuckDrawRequest heroLuckDrawRequest
          {
            get { return _heroLuckDrawRequest; }
            set { _heroLuckDrawRequest = value; }
          }
          /// <summary>
          /// Tag 96 is also unused, so the next tag after 95 is 97.
          /// </summary>
          private MonthCardBuyForFriendRequest _monthCardBuyForFriendRequest = null;
          /// <summary>
          /// Tag 97 key bytes: 97 mod 16 = 1 gives 0x8A, and 97 / 16 = 6 gives 0x06.
          /// </summary>
          [ProtoMember(97, IsRequired = false, Name=@"monthCardBuyForFriendRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MonthCardBuyForFriendRequest monthCardBuyForFriendRequest
          {
            get { return _monthCardBuyForFriendRequest; }
            set { _monthCardBuyForFriendRequest = value; }
          }
          private ArmyRequestRequest _armyRequestRequest = null;
          /// <summary>
          /// Tag 98 key bytes: 0x92 0x06.
          /// </summary>
          [ProtoMember(98, IsRequired = false, Name=@"armyRequestRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRequestRequest armyRequestRequest
          {
            get { return _armyRequestRequest; }
            set { _armyRequestRequest = value; }
          }
          private ArmyRequestHelpRequest _armyRequestHelpRequest = null;
          /// <summary>
          /// Tag 99 key bytes: 0x9A 0x06.
          /// </summary>
          [ProtoMember(99, IsRequired = false, Name=@"armyRequestHelpRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRequestHelpRequest armyRequestHelpRequest
          {
            get { return _armyRequestHelpRequest; }
            set { _armyRequestHelpRequest = value; }
          }
          private ArmyRequestInfoRequest _armyRequestInfoRequest = null;
          /// <summary>
          /// Tag 100 key bytes: 100 mod 16 = 4 gives 0xA2, and 100 / 16 = 6, so 0xA2 0x06.
          /// </summary>
          [ProtoMember(100, IsRequired = false, Name=@"armyRequestInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyRequestInfoRequest armyRequestInfoRequest
          {
            get { return _armyRequestInfoRequest; }
            set { _armyRequestInfoRequest = value; }
          }
          private TeamRobotAddRequest _teamRobotAddRequest = null;
          /// <summary>
          /// Tag 101 key bytes: 0xAA 0x06.
          /// </summary>
          [ProtoMember(101, IsRequired = false, Name=@"teamRobotAddRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamRobotAddRequest teamRobotAddRequest
          {
            get { return _teamRobotAddRequest; }
            set { _teamRobotAddRequest = value; }
          }
          private TeamRobotRemoveRequest _teamRobotRemoveRequest = null;
          /// <summary>
          /// Tag 102 key bytes: 0xB2 0x06.
          /// </summary>
          [ProtoMember(102, IsRequired = false, Name=@"teamRobotRemoveRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamRobotRemoveRequest teamRobotRemoveRequest
          {
            get { return _teamRobotRemoveRequest; }
            set { _teamRobotRemoveRequest = value; }
          }
          private TeamPosChangeRequest _teamPosChangeRequest = null;
          /// <summary>
          /// Tag 103 key bytes: 0xBA 0x06.
          /// </summary>
          [ProtoMember(103, IsRequired = false, Name=@"teamPosChangeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamPosChangeRequest teamPosChangeRequest
          {
            get { return _teamPosChangeRequest; }
            set { _teamPosChangeRequest = value; }
          }
          private HeroBattleInfoRequest _heroBattleInfoRequest = null;
          /// <summary>
          /// Tag 104 key bytes: 0xC2 0x06.
          /// </summary>
          [ProtoMember(104, IsRequired = false, Name=@"heroBattleInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroBattleInfoRequest heroBattleInfoRequest
          {
            get { return _heroBattleInfoRequest; }
            set { _heroBattleInfoRequest = value; }
          }
          private HeroBattleRewardRequest _heroBattleRewardRequest = null;
          /// <summary>
          /// Tag 105 key bytes: 0xCA 0x06.
          /// </summary>
          [ProtoMember(105, IsRequired = false, Name=@"heroBattleRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroBattleRewardRequest heroBattleRewardRequest
          {
            get { return _heroBattleRewardRequest; }
            set { _heroBattleRewardRequest = value; }
          }
          private HeroBattleRankListRequest _heroBattleRankListRequest = null;
          /// <summary>
          /// Tag 106 key bytes: 0xD2 0x06.
          /// </summary>
          [ProtoMember(106, IsRequired = false, Name=@"heroBattleRankListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroBattleRankListRequest heroBattleRankListRequest
          {
            get { return _heroBattleRankListRequest; }
            set { _heroBattleRankListRequest = value; }
          }
          private BattleDelayRequest _battleDelayRequest = null;
          /// <summary>
          /// Tag 107 key bytes: 0xDA 0x06.
          /// </summary>
          [ProtoMember(107, IsRequired = false, Name=@"battleDelayRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleDelayRequest battleDelayRequest
          {
            get { return _battleDelayRequest; }
            set { _battleDelayRequest = value; }
          }
          private UserListRequest _userListRequest = null;
          /// <summary>
          /// Tag 108 key bytes: 0xE2 0x06.
          /// </summary>
          [ProtoMember(108, IsRequired = false, Name=@"userListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public UserListRequest userListRequest
          {
            get { return _userListRequest; }
            set { _userListRequest = value; }
          }
          private QQAwardReceiveRequest _qQAwardReceiveRequest = null;
          /// <summary>
          /// Tag 109 key bytes: 0xEA 0x06.
          /// </summary>
          [ProtoMember(109, IsRequired = false, Name=@"qQAwardReceiveRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public QQAwardReceiveRequest qQAwardReceiveRequest
          {
            get { return _qQAwardReceiveRequest; }
            set { _qQAwardReceiveRequest = value; }
          }
          private ClientJsonGetQQAwardRequest _clientJsonGetQQAwardRequest = null;
          /// <summary>
          /// Tag 110 key bytes: 0xF2 0x06.
          /// </summary>
          [ProtoMember(110, IsRequired = false, Name=@"clientJsonGetQQAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ClientJsonGetQQAwardRequest clientJsonGetQQAwardRequest
          {
            get { return _clientJsonGetQQAwardRequest; }
            set { _clientJsonGetQQAwardRequest = value; }
          }
          private LimitDisBuyRequest _limitDisBuyRequest = null;
          /// <summary>
          /// Tag 111 key bytes: 0xFA 0x06.
          /// </summary>
          [ProtoMember(111, IsRequired = false, Name=@"limitDisBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LimitDisBuyRequest limitDisBuyRequest
          {
            get { return _limitDisBuyRequest; }
            set { _limitDisBuyRequest = value; }
          }
          private WeAwardReceiveRequest _weAwardReceiveRequest = null;
          /// <summary>
          /// Tag 112 key bytes: 0x82 0x07.
          /// </summary>
          [ProtoMember(112, IsRequired = false, Name=@"weAwardReceiveRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public WeAwardReceiveRequest weAwardReceiveRequest
          {
            get { return _weAwardReceiveRequest; }
            set { _weAwardReceiveRequest = value; }
          }
          private HeroUpgradeStarRequest _heroUpgradeStarRequest = null;
          /// <summary>
          /// Tag 113 key bytes: 0x8A 0x07.
          /// </summary>
          [ProtoMember(113, IsRequired = false, Name=@"heroUpgradeStarRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroUpgradeStarRequest heroUpgradeStarRequest
          {
            get { return _heroUpgradeStarRequest; }
            set { _heroUpgradeStarRequest = value; }
          }
          private ReceivePVEAwardRequest _receivePVEAwardRequest = null;
          /// <summary>
          /// Tag 114 key bytes: 0x92 0x07.
          /// </summary>
          [ProtoMember(114, IsRequired = false, Name=@"receivePVEAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ReceivePVEAwardRequest receivePVEAwardRequest
          {
            get { return _receivePVEAwardRequest; }
            set { _receivePVEAwardRequest = value; }
          }
          private DNDSetRequest _dNDSetRequest = null;
          /// <summary>
          /// Tag 115 key bytes: 0x9A 0x07.
          /// </summary>
          [ProtoMember(115, IsRequired = false, Name=@"dNDSetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public DNDSetRequest dNDSetRequest
          {
            get { return _dNDSetRequest; }
            set { _dNDSetRequest = value; }
          }
          private PVEAwardInfoRequest _pVEAwardInfoRequest = null;
          /// <summary>
          /// Tag 116 key bytes: 0xA2 0x07.
          /// </summary>
          [ProtoMember(116, IsRequired = false, Name=@"pVEAwardInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public PVEAwardInfoRequest pVEAwardInfoRequest
          {
            get { return _pVEAwardInfoRequest; }
            set { _pVEAwardInfoRequest = value; }
          }
          private HeroUpgradeStarQuickRequest _heroUpgradeStarQuickRequest = null;
          /// <summary>
          /// Tag 117 key bytes: 0xAA 0x07.
          /// </summary>
          [ProtoMember(117, IsRequired = false, Name=@"heroUpgradeStarQuickRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroUpgradeStarQuickRequest heroUpgradeStarQuickRequest
          {
            get { return _heroUpgradeStarQuickRequest; }
            set { _heroUpgradeStarQuickRequest = value; }
          }
          private MedalRecommendRequest _medalRecommendRequest = null;
          /// <summary>
          /// Tag 118 key bytes: 0xB2 0x07.
          /// </summary>
          [ProtoMember(118, IsRequired = false, Name=@"medalRecommendRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalRecommendRequest medalRecommendRequest
          {
            get { return _medalRecommendRequest; }
            set { _medalRecommendRequest = value; }
          }
          private MedalRecommendLookRequest _medalRecommendLookRequest = null;
          /// <summary>
          /// Tag 119 key bytes: 0xBA 0x07.
          /// </summary>
          [ProtoMember(119, IsRequired = false, Name=@"medalRecommendLookRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalRecommendLookRequest medalRecommendLookRequest
          {
            get { return _medalRecommendLookRequest; }
            set { _medalRecommendLookRequest = value; }
          }
          private MedalRecommendLikeRequest _medalRecommendLikeRequest = null;
          /// <summary>
          /// Tag 120 key bytes: 0xC2 0x07.
          /// </summary>
          [ProtoMember(120, IsRequired = false, Name=@"medalRecommendLikeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalRecommendLikeRequest medalRecommendLikeRequest
          {
            get { return _medalRecommendLikeRequest; }
            set { _medalRecommendLikeRequest = value; }
          }
          private MedalRecommendUnlikeRequest _medalRecommendUnlikeRequest = null;
          /// <summary>
          /// Tag 121 key bytes: 0xCA 0x07.
          /// </summary>
          [ProtoMember(121, IsRequired = false, Name=@"medalRecommendUnlikeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalRecommendUnlikeRequest medalRecommendUnlikeRequest
          {
            get { return _medalRecommendUnlikeRequest; }
            set { _medalRecommendUnlikeRequest = value; }
          }
          private MedalRecommendFirstRequest _medalRecommendFirstRequest = null;
          /// <summary>
          /// Tag 122 key bytes: 0xD2 0x07.
          /// </summary>
          [ProtoMember(122, IsRequired = false, Name=@"medalRecommendFirstRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalRecommendFirstRequest medalRecommendFirstRequest
          {
            get { return _medalRecommendFirstRequest; }
            set { _medalRecommendFirstRequest = value; }
          }
          private MedalPageBindRequest _medalPageBindRequest = null;
          /// <summary>
          /// Tag 123 key bytes: 0xDA 0x07.
          /// </summary>
          [ProtoMember(123, IsRequired = false, Name=@"medalPageBindRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalPageBindRequest medalPageBindRequest
          {
            get { return _medalPageBindRequest; }
            set { _medalPageBindRequest = value; }
          }
          private MedalAdornListRequest _medalAdornListRequest = null;
          /// <summary>
          /// Tag 124 key bytes: 0xE2 0x07.
          /// </summary>
          [ProtoMember(124, IsRequired = false, Name=@"medalAdornListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public MedalAdornListRequest medalAdornListRequest
          {
            get { return _medalAdornListRequest; }
            set { _medalAdornListRequest = value; }
          }
          private BattleBanRequest _battleBanRequest = null;
          /// <summary>
          /// Tag 125 key bytes: 0xEA 0x07.
          /// </summary>
          [ProtoMember(125, IsRequired = false, Name=@"battleBanRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBanRequest battleBanRequest
          {
            get { return _battleBanRequest; }
            set { _battleBanRequest = value; }
          }
          private BattlePickRequest _battlePickRequest = null;
          /// <summary>
          /// Tag 126 key bytes: 0xF2 0x07.
          /// </summary>
          [ProtoMember(126, IsRequired = false, Name=@"battlePickRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattlePickRequest battlePickRequest
          {
            get { return _battlePickRequest; }
            set { _battlePickRequest = value; }
          }
          private BattlePreReadyRequest _battlePreReadyRequest = null;
          /// <summary>
          /// Tag 127 key bytes: 0xFA 0x07.
          /// </summary>
          [ProtoMember(127, IsRequired = false, Name=@"battlePreReadyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattlePreReadyRequest battlePreReadyRequest
          {
            get { return _battlePreReadyRequest; }
            set { _battlePreReadyRequest = value; }
          }
          /// <summary>
          /// Tag 128 has no member here, so the run ending in 0x08 begins at 129.
          /// </summary>
          private BattleHelpRequest _battleHelpRequest = null;
          /// <summary>
          /// Tag 129 key bytes: 129 mod 16 = 1 gives 0x8A, and 129 / 16 = 8, so 0x8A 0x08.
          /// </summary>
          [ProtoMember(129, IsRequired = false, Name=@"battleHelpRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleHelpRequest battleHelpRequest
          {
            get { return _battleHelpRequest; }
            set { _battleHelpRequest = value; }
          }
          private BattleBanPickSwitchRequest _battleBanPickSwitchRequest = null;
          /// <summary>
          /// Tag 130 key bytes: 0x92 0x08.
          /// </summary>
          [ProtoMember(130, IsRequired = false, Name=@"battleBanPickSwitchRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBanPickSwitchRequest battleBanPickSwitchRequest
          {
            get { return _battleBanPickSwitchRequest; }
            set { _battleBanPickSwitchRequest = value; }
          }
          private AchievementLevelAwardRequest _achievementLevelAwardRequest = null;
          /// <summary>
          /// Tag 131 key bytes: 0x9A 0x08.
          /// </summary>
          [ProtoMember(131, IsRequired = false, Name=@"achievementLevelAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public AchievementLevelAwardRequest achievementLevelAwardRequest
          {
            get { return _achievementLevelAwardRequest; }
            set { _achievementLevelAwardRequest = value; }
          }
          private AchievementLevelListRequest _achievementLevelListRequest = null;
          /// <summary>
          /// Tag 132 key bytes: 0xA2 0x08.
          /// </summary>
          [ProtoMember(132, IsRequired = false, Name=@"achievementLevelListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public AchievementLevelListRequest achievementLevelListRequest
          {
            get { return _achievementLevelListRequest; }
            set { _achievementLevelListRequest = value; }
          }
          private LuckRechargeRewardTakeRequest _luckRechargeRewardTakeRequest = null;
          /// <summary>
          /// Tag 133 key bytes: 0xAA 0x08.
          /// </summary>
          [ProtoMember(133, IsRequired = false, Name=@"luckRechargeRewardTakeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LuckRechargeRewardTakeRequest luckRechargeRewardTakeRequest
          {
            get { return _luckRechargeRewardTakeRequest; }
            set { _luckRechargeRewardTakeRequest = value; }
          }
          private CostSurprisesAwardRequest _costSurprisesAwardRequest = null;
          /// <summary>
          /// Tag 134 key bytes: 0xB2 0x08.
          /// </summary>
          [ProtoMember(134, IsRequired = false, Name=@"costSurprisesAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CostSurprisesAwardRequest costSurprisesAwardRequest
          {
            get { return _costSurprisesAwardRequest; }
            set { _costSurprisesAwardRequest = value; }
          }
          private CrystalDrawRequest _crystalDrawRequest = null;
          /// <summary>
          /// Tag 135 key bytes: 0xBA 0x08.
          /// </summary>
          [ProtoMember(135, IsRequired = false, Name=@"crystalDrawRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CrystalDrawRequest crystalDrawRequest
          {
            get { return _crystalDrawRequest; }
            set { _crystalDrawRequest = value; }
          }
          private BattleReLoginRequest _battleReLoginRequest = null;
          /// <summary>
          /// Tag 136 key bytes: 0xC2 0x08.
          /// </summary>
          [ProtoMember(136, IsRequired = false, Name=@"battleReLoginRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleReLoginRequest battleReLoginRequest
          {
            get { return _battleReLoginRequest; }
            set { _battleReLoginRequest = value; }
          }
          private BattleFrameListRequest _battleFrameListRequest = null;
          /// <summary>
          /// Tag 137 key bytes: 0xCA 0x08.
          /// </summary>
          [ProtoMember(137, IsRequired = false, Name=@"battleFrameListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleFrameListRequest battleFrameListRequest
          {
            get { return _battleFrameListRequest; }
            set { _battleFrameListRequest = value; }
          }
          private UpOfficialRequest _upOfficialRequest = null;
          /// <summary>
          /// Tag 138 key bytes: 0xD2 0x08.
          /// </summary>
          [ProtoMember(138, IsRequired = false, Name=@"upOfficialRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public UpOfficialRequest upOfficialRequest
          {
            get { return _upOfficialRequest; }
            set { _upOfficialRequest = value; }
          }
          /// <summary>
          /// Tags 139 and 140 have no member here, so this member uses 141.
          /// </summary>
          private LevelAwardRequest _levelAwardRequest = null;
          /// <summary>
          /// Tag 141 key bytes: 141 mod 16 = 13 gives 0xEA, and 141 / 16 = 8, so 0xEA 0x08.
          /// </summary>
          [ProtoMember(141, IsRequired = false, Name=@"levelAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LevelAwardRequest levelAwardRequest
          {
            get { return _levelAwardRequest; }
            set { _levelAwardRequest = value; }
          }
          private SignTotalRewardRequest _signTotalRewardRequest = null;
          /// <summary>
          /// Tag 142 key bytes: 0xF2 0x08.
          /// </summary>
          [ProtoMember(142, IsRequired = false, Name=@"signTotalRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public SignTotalRewardRequest signTotalRewardRequest
          {
            get { return _signTotalRewardRequest; }
            set { _signTotalRewardRequest = value; }
          }
          private ActionBoxSlotOpenRequest _actionBoxSlotOpenRequest = null;
          /// <summary>
          /// Tag 143 key bytes: 0xFA 0x08.
          /// </summary>
          [ProtoMember(143, IsRequired = false, Name=@"actionBoxSlotOpenRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ActionBoxSlotOpenRequest actionBoxSlotOpenRequest
          {
            get { return _actionBoxSlotOpenRequest; }
            set { _actionBoxSlotOpenRequest = value; }
          }
          private ActionBoxPutInSlotRequest _actionBoxPutInSlotRequest = null;
          /// <summary>
          /// Tag 144 key bytes: 0x82 0x09.
          /// </summary>
          [ProtoMember(144, IsRequired = false, Name=@"actionBoxPutInSlotRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ActionBoxPutInSlotRequest actionBoxPutInSlotRequest
          {
            get { return _actionBoxPutInSlotRequest; }
            set { _actionBoxPutInSlotRequest = value; }
          }
          private ActionBoxOpenRequest _actionBoxOpenRequest = null;
          /// <summary>
          /// Tag 145 key bytes: 0x8A 0x09.
          /// </summary>
          [ProtoMember(145, IsRequired = false, Name=@"actionBoxOpenRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ActionBoxOpenRequest actionBoxOpenRequest
          {
            get { return _actionBoxOpenRequest; }
            set { _actionBoxOpenRequest = value; }
          }
          /// <summary>
          /// Tag 146 has no member here; it is the last unused number below 213.
          /// </summary>
          private GotoCompetitionFinalRequest _gotoCompetitionFinalRequest = null;
          /// <summary>
          /// Tag 147 key bytes: 147 mod 16 = 3 gives 0x9A, and 147 / 16 = 9, so 0x9A 0x09.
          /// </summary>
          [ProtoMember(147, IsRequired = false, Name=@"gotoCompetitionFinalRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public GotoCompetitionFinalRequest gotoCompetitionFinalRequest
          {
            get { return _gotoCompetitionFinalRequest; }
            set { _gotoCompetitionFinalRequest = value; }
          }
          private CompetitionBetInfoRequest _competitionBetInfoRequest = null;
          /// <summary>
          /// Tag 148 key bytes: 0xA2 0x09.
          /// </summary>
          [ProtoMember(148, IsRequired = false, Name=@"competitionBetInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CompetitionBetInfoRequest competitionBetInfoRequest
          {
            get { return _competitionBetInfoRequest; }
            set { _competitionBetInfoRequest = value; }
          }
          private CompetitionBetRequest _competitionBetRequest = null;
          /// <summary>
          /// Tag 149 key bytes: 0xAA 0x09.
          /// </summary>
          [ProtoMember(149, IsRequired = false, Name=@"competitionBetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CompetitionBetRequest competitionBetRequest
          {
            get { return _competitionBetRequest; }
            set { _competitionBetRequest = value; }
          }
          private CompetitionRandHeroRequest _competitionRandHeroRequest = null;
          /// <summary>
          /// Tag 150 key bytes: 0xB2 0x09.
          /// </summary>
          [ProtoMember(150, IsRequired = false, Name=@"competitionRandHeroRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CompetitionRandHeroRequest competitionRandHeroRequest
          {
            get { return _competitionRandHeroRequest; }
            set { _competitionRandHeroRequest = value; }
          }
          private CompetitionRankListRequest _competitionRankListRequest = null;
          /// <summary>
          /// Tag 151 key bytes: 0xBA 0x09.
          /// </summary>
          [ProtoMember(151, IsRequired = false, Name=@"competitionRankListRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CompetitionRankListRequest competitionRankListRequest
          {
            get { return _competitionRankListRequest; }
            set { _competitionRankListRequest = value; }
          }
          private InviteInviteeRewardTakeRequest _inviteInviteeRewardTakeRequest = null;
          /// <summary>
          /// Tag 152 key bytes: 0xC2 0x09.
          /// </summary>
          [ProtoMember(152, IsRequired = false, Name=@"inviteInviteeRewardTakeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public InviteInviteeRewardTakeRequest inviteInviteeRewardTakeRequest
          {
            get { return _inviteInviteeRewardTakeRequest; }
            set { _inviteInviteeRewardTakeRequest = value; }
          }
          private InviteInvitorRewardLoginTakeRequest _inviteInvitorRewardLoginTakeRequest = null;
          /// <summary>
          /// Tag 153 key bytes: 0xCA 0x09.
          /// </summary>
          [ProtoMember(153, IsRequired = false, Name=@"inviteInvitorRewardLoginTakeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public InviteInvitorRewardLoginTakeRequest inviteInvitorRewardLoginTakeRequest
          {
            get { return _inviteInvitorRewardLoginTakeRequest; }
            set { _inviteInvitorRewardLoginTakeRequest = value; }
          }
          private InviteInvitorRewardBackNumTakeRequest _inviteInvitorRewardBackNumTakeRequest = null;
          /// <summary>
          /// Tag 154 key bytes: 0xD2 0x09.
          /// </summary>
          [ProtoMember(154, IsRequired = false, Name=@"inviteInvitorRewardBackNumTakeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public InviteInvitorRewardBackNumTakeRequest inviteInvitorRewardBackNumTakeRequest
          {
            get { return _inviteInvitorRewardBackNumTakeRequest; }
            set { _inviteInvitorRewardBackNumTakeRequest = value; }
          }
          private InviteRechargeBackTakeRequest _inviteRechargeBackTakeRequest = null;
          /// <summary>
          /// Tag 155 key bytes: 0xDA 0x09.
          /// </summary>
          [ProtoMember(155, IsRequired = false, Name=@"inviteRechargeBackTakeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public InviteRechargeBackTakeRequest inviteRechargeBackTakeRequest
          {
            get { return _inviteRechargeBackTakeRequest; }
            set { _inviteRechargeBackTakeRequest = value; }
          }
          private InviteCodeBindRequest _inviteCodeBindRequest = null;
          /// <summary>
          /// Tag 156 key bytes: 0xE2 0x09.
          /// </summary>
          [ProtoMember(156, IsRequired = false, Name=@"inviteCodeBindRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public InviteCodeBindRequest inviteCodeBindRequest
          {
            get { return _inviteCodeBindRequest; }
            set { _inviteCodeBindRequest = value; }
          }
          private CrystalShopBuyRequest _crystalShopBuyRequest = null;
          /// <summary>
          /// Tag 157 key bytes: 0xEA 0x09.
          /// </summary>
          [ProtoMember(157, IsRequired = false, Name=@"crystalShopBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CrystalShopBuyRequest crystalShopBuyRequest
          {
            get { return _crystalShopBuyRequest; }
            set { _crystalShopBuyRequest = value; }
          }
          private LuckTreeUseWaterRequest _luckTreeUseWaterRequest = null;
          /// <summary>
          /// Tag 158 key bytes: 0xF2 0x09.
          /// </summary>
          [ProtoMember(158, IsRequired = false, Name=@"luckTreeUseWaterRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LuckTreeUseWaterRequest luckTreeUseWaterRequest
          {
            get { return _luckTreeUseWaterRequest; }
            set { _luckTreeUseWaterRequest = value; }
          }
          private HeroLotteryRewardRequest _heroLotteryRewardRequest = null;
          /// <summary>
          /// Tag 159 key bytes: 0xFA 0x09.
          /// </summary>
          [ProtoMember(159, IsRequired = false, Name=@"heroLotteryRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroLotteryRewardRequest heroLotteryRewardRequest
          {
            get { return _heroLotteryRewardRequest; }
            set { _heroLotteryRewardRequest = value; }
          }
          private LuckTreeRankRequest _luckTreeRankRequest = null;
          /// <summary>
          /// Tag 160 key bytes: 0x82 0x0A.
          /// </summary>
          [ProtoMember(160, IsRequired = false, Name=@"luckTreeRankRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LuckTreeRankRequest luckTreeRankRequest
          {
            get { return _luckTreeRankRequest; }
            set { _luckTreeRankRequest = value; }
          }
          private TeamBeginMatchRequest _teamBeginMatchRequest = null;
          /// <summary>
          /// Tag 161 key bytes: 0x8A 0x0A.
          /// </summary>
          [ProtoMember(161, IsRequired = false, Name=@"teamBeginMatchRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public TeamBeginMatchRequest teamBeginMatchRequest
          {
            get { return _teamBeginMatchRequest; }
            set { _teamBeginMatchRequest = value; }
          }
          private ArmyTaskRewardRequest _armyTaskRewardRequest = null;
          /// <summary>
          /// Tag 162 key bytes: 0x92 0x0A.
          /// </summary>
          [ProtoMember(162, IsRequired = false, Name=@"armyTaskRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyTaskRewardRequest armyTaskRewardRequest
          {
            get { return _armyTaskRewardRequest; }
            set { _armyTaskRewardRequest = value; }
          }
          private ArmyTaskWeeklyAcRewardRequest _armyTaskWeeklyAcRewardRequest = null;
          /// <summary>
          /// Tag 163 key bytes: 0x9A 0x0A.
          /// </summary>
          [ProtoMember(163, IsRequired = false, Name=@"armyTaskWeeklyAcRewardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyTaskWeeklyAcRewardRequest armyTaskWeeklyAcRewardRequest
          {
            get { return _armyTaskWeeklyAcRewardRequest; }
            set { _armyTaskWeeklyAcRewardRequest = value; }
          }
          private ArmyWarehouseRetrieveRequest _armyWarehouseRetrieveRequest = null;
          /// <summary>
          /// Tag 164 key bytes: 0xA2 0x0A.
          /// </summary>
          [ProtoMember(164, IsRequired = false, Name=@"armyWarehouseRetrieveRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyWarehouseRetrieveRequest armyWarehouseRetrieveRequest
          {
            get { return _armyWarehouseRetrieveRequest; }
            set { _armyWarehouseRetrieveRequest = value; }
          }
          private ArmyWarehouseDonateRequest _armyWarehouseDonateRequest = null;
          /// <summary>
          /// Tag 165 key bytes: 0xAA 0x0A.
          /// </summary>
          [ProtoMember(165, IsRequired = false, Name=@"armyWarehouseDonateRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyWarehouseDonateRequest armyWarehouseDonateRequest
          {
            get { return _armyWarehouseDonateRequest; }
            set { _armyWarehouseDonateRequest = value; }
          }
          private ArmyBossUpgradeRequest _armyBossUpgradeRequest = null;
          /// <summary>
          /// Tag 166 key bytes: 0xB2 0x0A.
          /// </summary>
          [ProtoMember(166, IsRequired = false, Name=@"armyBossUpgradeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyBossUpgradeRequest armyBossUpgradeRequest
          {
            get { return _armyBossUpgradeRequest; }
            set { _armyBossUpgradeRequest = value; }
          }
          private ArmyPlunderResurrectInfoRequest _armyPlunderResurrectInfoRequest = null;
          /// <summary>
          /// Tag 167 key bytes: 0xBA 0x0A.
          /// </summary>
          [ProtoMember(167, IsRequired = false, Name=@"armyPlunderResurrectInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyPlunderResurrectInfoRequest armyPlunderResurrectInfoRequest
          {
            get { return _armyPlunderResurrectInfoRequest; }
            set { _armyPlunderResurrectInfoRequest = value; }
          }
          private ArmyPlunderResurrectRequest _armyPlunderResurrectRequest = null;
          /// <summary>
          /// Tag 168 key bytes: 0xC2 0x0A.
          /// </summary>
          [ProtoMember(168, IsRequired = false, Name=@"armyPlunderResurrectRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ArmyPlunderResurrectRequest armyPlunderResurrectRequest
          {
            get { return _armyPlunderResurrectRequest; }
            set { _armyPlunderResurrectRequest = value; }
          }
          private BattleBoxIntoSlotRequest _battleBoxIntoSlotRequest = null;
          /// <summary>
          /// Tag 169 key bytes: 0xCA 0x0A.
          /// </summary>
          [ProtoMember(169, IsRequired = false, Name=@"battleBoxIntoSlotRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBoxIntoSlotRequest battleBoxIntoSlotRequest
          {
            get { return _battleBoxIntoSlotRequest; }
            set { _battleBoxIntoSlotRequest = value; }
          }
          private BattleBoxAwardRequest _battleBoxAwardRequest = null;
          /// <summary>
          /// Tag 170 key bytes: 0xD2 0x0A.
          /// </summary>
          [ProtoMember(170, IsRequired = false, Name=@"battleBoxAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBoxAwardRequest battleBoxAwardRequest
          {
            get { return _battleBoxAwardRequest; }
            set { _battleBoxAwardRequest = value; }
          }
          private BattleBoxDeleteRequest _battleBoxDeleteRequest = null;
          /// <summary>
          /// Tag 171 key bytes: 0xDA 0x0A.
          /// </summary>
          [ProtoMember(171, IsRequired = false, Name=@"battleBoxDeleteRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBoxDeleteRequest battleBoxDeleteRequest
          {
            get { return _battleBoxDeleteRequest; }
            set { _battleBoxDeleteRequest = value; }
          }
          private BattleBoxSlotOpenRequest _battleBoxSlotOpenRequest = null;
          /// <summary>
          /// Tag 172 key bytes: 0xE2 0x0A.
          /// </summary>
          [ProtoMember(172, IsRequired = false, Name=@"battleBoxSlotOpenRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBoxSlotOpenRequest battleBoxSlotOpenRequest
          {
            get { return _battleBoxSlotOpenRequest; }
            set { _battleBoxSlotOpenRequest = value; }
          }
          private ChessboardDiceAwardRequest _chessboardDiceAwardRequest = null;
          /// <summary>
          /// Tag 173 key bytes: 0xEA 0x0A.
          /// </summary>
          [ProtoMember(173, IsRequired = false, Name=@"chessboardDiceAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChessboardDiceAwardRequest chessboardDiceAwardRequest
          {
            get { return _chessboardDiceAwardRequest; }
            set { _chessboardDiceAwardRequest = value; }
          }
          private HonorScoreQueryRequest _honorScoreQueryRequest = null;
          /// <summary>
          /// Tag 174 key bytes: 0xF2 0x0A.
          /// </summary>
          [ProtoMember(174, IsRequired = false, Name=@"honorScoreQueryRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HonorScoreQueryRequest honorScoreQueryRequest
          {
            get { return _honorScoreQueryRequest; }
            set { _honorScoreQueryRequest = value; }
          }
          private HonorScoreLogQueryRequest _honorScoreLogQueryRequest = null;
          /// <summary>
          /// Tag 175 key bytes: 0xFA 0x0A.
          /// </summary>
          [ProtoMember(175, IsRequired = false, Name=@"honorScoreLogQueryRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HonorScoreLogQueryRequest honorScoreLogQueryRequest
          {
            get { return _honorScoreLogQueryRequest; }
            set { _honorScoreLogQueryRequest = value; }
          }
          private VipStoneBuyRequest _vipStoneBuyRequest = null;
          /// <summary>
          /// Tag 176 key bytes: 0x82 0x0B.
          /// </summary>
          [ProtoMember(176, IsRequired = false, Name=@"vipStoneBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public VipStoneBuyRequest vipStoneBuyRequest
          {
            get { return _vipStoneBuyRequest; }
            set { _vipStoneBuyRequest = value; }
          }
          private VipStoneRewardTakeRequest _vipStoneRewardTakeRequest = null;
          /// <summary>
          /// Tag 177 key bytes: 0x8A 0x0B.
          /// </summary>
          [ProtoMember(177, IsRequired = false, Name=@"vipStoneRewardTakeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public VipStoneRewardTakeRequest vipStoneRewardTakeRequest
          {
            get { return _vipStoneRewardTakeRequest; }
            set { _vipStoneRewardTakeRequest = value; }
          }
          private FriendShopBuyRequest _friendShopBuyRequest = null;
          /// <summary>
          /// Tag 178 key bytes: 0x92 0x0B.
          /// </summary>
          [ProtoMember(178, IsRequired = false, Name=@"friendShopBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendShopBuyRequest friendShopBuyRequest
          {
            get { return _friendShopBuyRequest; }
            set { _friendShopBuyRequest = value; }
          }
          private FriendSendCoinRequest _friendSendCoinRequest = null;
          /// <summary>
          /// Tag 179 key bytes: 0x9A 0x0B.
          /// </summary>
          [ProtoMember(179, IsRequired = false, Name=@"friendSendCoinRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendSendCoinRequest friendSendCoinRequest
          {
            get { return _friendSendCoinRequest; }
            set { _friendSendCoinRequest = value; }
          }
          private FriendApplyRelationRequest _friendApplyRelationRequest = null;
          /// <summary>
          /// Tag 180 key bytes: 0xA2 0x0B.
          /// </summary>
          [ProtoMember(180, IsRequired = false, Name=@"friendApplyRelationRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendApplyRelationRequest friendApplyRelationRequest
          {
            get { return _friendApplyRelationRequest; }
            set { _friendApplyRelationRequest = value; }
          }
          private FriendDeleteRelationRequest _friendDeleteRelationRequest = null;
          /// <summary>
          /// Tag 181 key bytes: 0xAA 0x0B.
          /// </summary>
          [ProtoMember(181, IsRequired = false, Name=@"friendDeleteRelationRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendDeleteRelationRequest friendDeleteRelationRequest
          {
            get { return _friendDeleteRelationRequest; }
            set { _friendDeleteRelationRequest = value; }
          }
          private FriendConfirmRefuseRelationshipRequest _friendConfirmRefuseRelationshipRequest = null;
          /// <summary>
          /// Tag 182 key bytes: 0xB2 0x0B.
          /// </summary>
          [ProtoMember(182, IsRequired = false, Name=@"friendConfirmRefuseRelationshipRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendConfirmRefuseRelationshipRequest friendConfirmRefuseRelationshipRequest
          {
            get { return _friendConfirmRefuseRelationshipRequest; }
            set { _friendConfirmRefuseRelationshipRequest = value; }
          }
          private FriendReplyRelationRequest _friendReplyRelationRequest = null;
          /// <summary>
          /// Tag 183 key bytes: 0xBA 0x0B.
          /// </summary>
          [ProtoMember(183, IsRequired = false, Name=@"friendReplyRelationRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public FriendReplyRelationRequest friendReplyRelationRequest
          {
            get { return _friendReplyRelationRequest; }
            set { _friendReplyRelationRequest = value; }
          }
          private LimitBoxBuyRequest _limitBoxBuyRequest = null;
          /// <summary>
          /// Tag 184 key bytes: 0xC2 0x0B.
          /// </summary>
          [ProtoMember(184, IsRequired = false, Name=@"limitBoxBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public LimitBoxBuyRequest limitBoxBuyRequest
          {
            get { return _limitBoxBuyRequest; }
            set { _limitBoxBuyRequest = value; }
          }
          private PassportBuyLevelRequest _passportBuyLevelRequest = null;
          /// <summary>
          /// Tag 185 key bytes: 0xCA 0x0B.
          /// </summary>
          [ProtoMember(185, IsRequired = false, Name=@"passportBuyLevelRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public PassportBuyLevelRequest passportBuyLevelRequest
          {
            get { return _passportBuyLevelRequest; }
            set { _passportBuyLevelRequest = value; }
          }
          private PassportPromotionForFriendRequest _passportPromotionForFriendRequest = null;
          /// <summary>
          /// Tag 186 key bytes: 0xD2 0x0B.
          /// </summary>
          [ProtoMember(186, IsRequired = false, Name=@"passportPromotionForFriendRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public PassportPromotionForFriendRequest passportPromotionForFriendRequest
          {
            get { return _passportPromotionForFriendRequest; }
            set { _passportPromotionForFriendRequest = value; }
          }
          private PassportShopBuyRequest _passportShopBuyRequest = null;
          /// <summary>
          /// Tag 187 key bytes: 0xDA 0x0B.
          /// </summary>
          [ProtoMember(187, IsRequired = false, Name=@"passportShopBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public PassportShopBuyRequest passportShopBuyRequest
          {
            get { return _passportShopBuyRequest; }
            set { _passportShopBuyRequest = value; }
          }
          private PassportLvAwardQuickGetRequest _passportLvAwardQuickGetRequest = null;
          /// <summary>
          /// Tag 188 key bytes: 0xE2 0x0B.
          /// </summary>
          [ProtoMember(188, IsRequired = false, Name=@"passportLvAwardQuickGetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public PassportLvAwardQuickGetRequest passportLvAwardQuickGetRequest
          {
            get { return _passportLvAwardQuickGetRequest; }
            set { _passportLvAwardQuickGetRequest = value; }
          }
          private PassportGradeGetRequest _passportGradeGetRequest = null;
          /// <summary>
          /// Tag 189 key bytes: 0xEA 0x0B.
          /// </summary>
          [ProtoMember(189, IsRequired = false, Name=@"passportGradeGetRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public PassportGradeGetRequest passportGradeGetRequest
          {
            get { return _passportGradeGetRequest; }
            set { _passportGradeGetRequest = value; }
          }
          private HeroExclusiveExchangeRequest _heroExclusiveExchangeRequest = null;
          /// <summary>
          /// Tag 190 key bytes: 0xF2 0x0B.
          /// </summary>
          [ProtoMember(190, IsRequired = false, Name=@"heroExclusiveExchangeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroExclusiveExchangeRequest heroExclusiveExchangeRequest
          {
            get { return _heroExclusiveExchangeRequest; }
            set { _heroExclusiveExchangeRequest = value; }
          }
          private BattleBubbleEquipRequest _battleBubbleEquipRequest = null;
          /// <summary>
          /// Tag 191 key bytes: 0xFA 0x0B.
          /// </summary>
          [ProtoMember(191, IsRequired = false, Name=@"battleBubbleEquipRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBubbleEquipRequest battleBubbleEquipRequest
          {
            get { return _battleBubbleEquipRequest; }
            set { _battleBubbleEquipRequest = value; }
          }
          private BattleBubbleSaleRequest _battleBubbleSaleRequest = null;
          /// <summary>
          /// Tag 192 key bytes: 0x82 0x0C.
          /// </summary>
          [ProtoMember(192, IsRequired = false, Name=@"battleBubbleSaleRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBubbleSaleRequest battleBubbleSaleRequest
          {
            get { return _battleBubbleSaleRequest; }
            set { _battleBubbleSaleRequest = value; }
          }
          private BattleBubbleUseRequest _battleBubbleUseRequest = null;
          /// <summary>
          /// Tag 193 key bytes: 0x8A 0x0C.
          /// </summary>
          [ProtoMember(193, IsRequired = false, Name=@"battleBubbleUseRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBubbleUseRequest battleBubbleUseRequest
          {
            get { return _battleBubbleUseRequest; }
            set { _battleBubbleUseRequest = value; }
          }
          private HeadBoxBuyRequest _headBoxBuyRequest = null;
          /// <summary>
          /// Tag 194 key bytes: 0x92 0x0C.
          /// </summary>
          [ProtoMember(194, IsRequired = false, Name=@"headBoxBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeadBoxBuyRequest headBoxBuyRequest
          {
            get { return _headBoxBuyRequest; }
            set { _headBoxBuyRequest = value; }
          }
          private ChatBoxBuyRequest _chatBoxBuyRequest = null;
          /// <summary>
          /// Tag 195 key bytes: 0x9A 0x0C.
          /// </summary>
          [ProtoMember(195, IsRequired = false, Name=@"chatBoxBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChatBoxBuyRequest chatBoxBuyRequest
          {
            get { return _chatBoxBuyRequest; }
            set { _chatBoxBuyRequest = value; }
          }
          private EveryChargeAwardRequest _everyChargeAwardRequest = null;
          /// <summary>
          /// Tag 196 key bytes: 0xA2 0x0C.
          /// </summary>
          [ProtoMember(196, IsRequired = false, Name=@"everyChargeAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EveryChargeAwardRequest everyChargeAwardRequest
          {
            get { return _everyChargeAwardRequest; }
            set { _everyChargeAwardRequest = value; }
          }
          private EasyConvertRequest _easyConvertRequest = null;
          /// <summary>
          /// Tag 197 key bytes: 0xAA 0x0C.
          /// </summary>
          [ProtoMember(197, IsRequired = false, Name=@"easyConvertRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EasyConvertRequest easyConvertRequest
          {
            get { return _easyConvertRequest; }
            set { _easyConvertRequest = value; }
          }
          private EventDataInfoRequest _eventDataInfoRequest = null;
          /// <summary>
          /// Tag 198 key bytes: 0xB2 0x0C.
          /// </summary>
          [ProtoMember(198, IsRequired = false, Name=@"eventDataInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EventDataInfoRequest eventDataInfoRequest
          {
            get { return _eventDataInfoRequest; }
            set { _eventDataInfoRequest = value; }
          }
          private EventDrawRequest _eventDrawRequest = null;
          /// <summary>
          /// Tag 199 key bytes: 0xBA 0x0C.
          /// </summary>
          [ProtoMember(199, IsRequired = false, Name=@"eventDrawRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EventDrawRequest eventDrawRequest
          {
            get { return _eventDrawRequest; }
            set { _eventDrawRequest = value; }
          }
          private EventTaskTakeRequest _eventTaskTakeRequest = null;
          /// <summary>
          /// Tag 200 key bytes: 200 mod 16 = 8 gives 0xC2, and 200 / 16 = 12, so 0xC2 0x0C.
          /// </summary>
          [ProtoMember(200, IsRequired = false, Name=@"eventTaskTakeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EventTaskTakeRequest eventTaskTakeRequest
          {
            get { return _eventTaskTakeRequest; }
            set { _eventTaskTakeRequest = value; }
          }
          private EventNoticeLogRequest _eventNoticeLogRequest = null;
          /// <summary>
          /// Tag 201 key bytes: 0xCA 0x0C.
          /// </summary>
          [ProtoMember(201, IsRequired = false, Name=@"eventNoticeLogRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EventNoticeLogRequest eventNoticeLogRequest
          {
            get { return _eventNoticeLogRequest; }
            set { _eventNoticeLogRequest = value; }
          }
          private BattleLikeByRobotRequest _battleLikeByRobotRequest = null;
          /// <summary>
          /// Tag 202 key bytes: 0xD2 0x0C.
          /// </summary>
          [ProtoMember(202, IsRequired = false, Name=@"battleLikeByRobotRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleLikeByRobotRequest battleLikeByRobotRequest
          {
            get { return _battleLikeByRobotRequest; }
            set { _battleLikeByRobotRequest = value; }
          }
          private BattleBubbleBuyRequest _battleBubbleBuyRequest = null;
          /// <summary>
          /// Tag 203 key bytes: 0xDA 0x0C.
          /// </summary>
          [ProtoMember(203, IsRequired = false, Name=@"battleBubbleBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public BattleBubbleBuyRequest battleBubbleBuyRequest
          {
            get { return _battleBubbleBuyRequest; }
            set { _battleBubbleBuyRequest = value; }
          }
          private EmoticonBuyRequest _emoticonBuyRequest = null;
          /// <summary>
          /// Tag 204 key bytes: 0xE2 0x0C.
          /// </summary>
          [ProtoMember(204, IsRequired = false, Name=@"emoticonBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EmoticonBuyRequest emoticonBuyRequest
          {
            get { return _emoticonBuyRequest; }
            set { _emoticonBuyRequest = value; }
          }
          private EventNoviceAwardRequest _eventNoviceAwardRequest = null;
          /// <summary>
          /// Tag 205 key bytes: 0xEA 0x0C.
          /// </summary>
          [ProtoMember(205, IsRequired = false, Name=@"eventNoviceAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public EventNoviceAwardRequest eventNoviceAwardRequest
          {
            get { return _eventNoviceAwardRequest; }
            set { _eventNoviceAwardRequest = value; }
          }
          private ChipFuseConvertRequest _chipFuseConvertRequest = null;
          /// <summary>
          /// Tag 206 key bytes: 0xF2 0x0C.
          /// </summary>
          [ProtoMember(206, IsRequired = false, Name=@"chipFuseConvertRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public ChipFuseConvertRequest chipFuseConvertRequest
          {
            get { return _chipFuseConvertRequest; }
            set { _chipFuseConvertRequest = value; }
          }
          private SeasonShopBuyRequest _seasonShopBuyRequest = null;
          /// <summary>
          /// Tag 207 key bytes: 0xFA 0x0C.
          /// </summary>
          [ProtoMember(207, IsRequired = false, Name=@"seasonShopBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public SeasonShopBuyRequest seasonShopBuyRequest
          {
            get { return _seasonShopBuyRequest; }
            set { _seasonShopBuyRequest = value; }
          }
          private CompetitionV2AwardRequest _competitionV2AwardRequest = null;
          /// <summary>
          /// Tag 208 key bytes: 0x82 0x0D.
          /// </summary>
          [ProtoMember(208, IsRequired = false, Name=@"competitionV2AwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public CompetitionV2AwardRequest competitionV2AwardRequest
          {
            get { return _competitionV2AwardRequest; }
            set { _competitionV2AwardRequest = value; }
          }
          private AstrologyAwardRequest _astrologyAwardRequest = null;
          /// <summary>
          /// Tag 209 key bytes: 0x8A 0x0D.
          /// </summary>
          [ProtoMember(209, IsRequired = false, Name=@"astrologyAwardRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public AstrologyAwardRequest astrologyAwardRequest
          {
            get { return _astrologyAwardRequest; }
            set { _astrologyAwardRequest = value; }
          }
          private AstrologySetInfoRequest _astrologySetInfoRequest = null;
          /// <summary>
          /// Tag 210 key bytes: 0x92 0x0D.
          /// </summary>
          [ProtoMember(210, IsRequired = false, Name=@"astrologySetInfoRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public AstrologySetInfoRequest astrologySetInfoRequest
          {
            get { return _astrologySetInfoRequest; }
            set { _astrologySetInfoRequest = value; }
          }
          private AstrologyExchangeRequest _astrologyExchangeRequest = null;
          /// <summary>
          /// Tag 211 key bytes: 0x9A 0x0D.
          /// </summary>
          [ProtoMember(211, IsRequired = false, Name=@"astrologyExchangeRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public AstrologyExchangeRequest astrologyExchangeRequest
          {
            get { return _astrologyExchangeRequest; }
            set { _astrologyExchangeRequest = value; }
          }
          private HeroAwakeLevelUpRequest _heroAwakeLevelUpRequest = null;
          /// <summary>
          /// Tag 212 key bytes: 0xA2 0x0D.
          /// </summary>
          [ProtoMember(212, IsRequired = false, Name=@"heroAwakeLevelUpRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public HeroAwakeLevelUpRequest heroAwakeLevelUpRequest
          {
            get { return _heroAwakeLevelUpRequest; }
            set { _heroAwakeLevelUpRequest = value; }
          }
          /// <summary>
          /// This is the highest tag in the class. Keys stay at two bytes for any tag up to 2047,
          /// so new members numbered above 213 still cost two key bytes each.
          /// </summary>
          private StoreBuyRequest _storeBuyRequest = null;
          /// <summary>
          /// Tag 213 key bytes: 8 * 213 + 2 = 1706 = 13 * 128 + 42. That gives 42 with the
          /// continuation bit, 0xAA, followed by 13, 0x0D.
          /// </summary>
          [ProtoMember(213, IsRequired = false, Name=@"storeBuyRequest", DataFormat = DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(null)]
        
          public StoreBuyRequest storeBuyRequest
          {
            // Like every getter here, this returns the stored reference or null, and leaves
            // extensionObject and all other members unchanged.
            get { return _storeBuyRequest; }
            set { _storeBuyRequest = value; }
          }
          /// <summary>
          /// Holds fields whose tags match no member above, such as 16 or 79, so that they survive
          /// decoding and re-encoding the same Request. It stays null until protobuf-net requests
          /// it with createIfMissing set to true.
          /// </summary>
          private IExtension extensionObject;
          /// <summary>
          /// Delegates to Extensible.GetExtensionObject, which creates an extension and stores it
          /// into extensionObject through the ref argument only when createIfMissing is true and
          /// none exists yet. Otherwise it returns the current value, which is null when nothing
          /// unknown has been read.
          /// </summary>
          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
}
