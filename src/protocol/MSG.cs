/*
 * Assigns each protocol message kind a fixed integer in one protobuf-net enum, so a serialized
 * field of type MSG carries only that number, and both ends must share this table to agree on what
 * it means. After the zero Default, the members are listed in ascending order in blocks that begin
 * at 100, 1000, 2000 and 3000, and the 1000 and 3000 blocks contain unassigned numbers. No code
 * runs here. Correctness rests on every number staying unique and unchanged, and on each
 * ProtoEnumAttribute matching its member's identifier and number, as every one here does.
 */
namespace protocol
{
	using ProtoBuf;
	
	
	
	/// <summary>
	/// The contract name is the one protobuf-net uses for this type when it describes the schema.
	/// Because it is given explicitly, renaming the C# enum alone would leave the schema name as
	/// MSG, and the numbers written on the wire would not change either way.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"MSG")]
	public enum MSG
		{
			/// <summary>
			/// Zero is what any MSG variable or field holds before it is set, because default(MSG)
			/// is 0 in C#. A protobuf reader that finds no value for an MSG field also leaves that
			/// zero in place, so Default is what shows up when a sender omitted the id. Giving
			/// Default a meaning of its own would make a missing id look like a real message. A
			/// proto3 schema requires its enum to contain a zero member, and this one does.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"Default", Value=0)]
			Default = 0,
			/// <summary>
			/// The first block runs from 100 to 132 with no holes, 33 members, all but two of them
			/// named Army*. C# accepts two members with the same constant without any warning, so a
			/// new member's number has to be checked by hand against this whole list. If two
			/// members shared a number, a received value could not tell them apart, and ToString
			/// would report only one of the two names.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyCreate", Value=100)]
			ArmyCreate = 100,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyJoin", Value=101)]
			ArmyJoin = 101,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyExit", Value=102)]
			ArmyExit = 102,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyKick", Value=103)]
			ArmyKick = 103,
			/// <summary>
			/// ArmyKick (103) and ArmyByKick (104) are two separate numbers, and nothing in the
			/// enum ties them together, so anything keyed on one is not reached by the other. The
			/// same holds for the other By-named members, such as TeamByKick (2009), TeamByApply
			/// (3034) and TeamByRefuse (3037).
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyByKick", Value=104)]
			ArmyByKick = 104,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyInfo", Value=105)]
			ArmyInfo = 105,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyList", Value=106)]
			ArmyList = 106,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyUserList", Value=107)]
			ArmyUserList = 107,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmySearch", Value=108)]
			ArmySearch = 108,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRename", Value=109)]
			ArmyRename = 109,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRankIdSet", Value=110)]
			ArmyRankIdSet = 110,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyCommanderSet", Value=111)]
			ArmyCommanderSet = 111,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyTransfer", Value=112)]
			ArmyTransfer = 112,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyNoticeSet", Value=113)]
			ArmyNoticeSet = 113,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyDevoteInfo", Value=114)]
			ArmyDevoteInfo = 114,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyDevoteSend", Value=115)]
			ArmyDevoteSend = 115,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyDevoteReward", Value=116)]
			ArmyDevoteReward = 116,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyChatInfoList", Value=117)]
			ArmyChatInfoList = 117,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRankList", Value=118)]
			ArmyRankList = 118,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRedSend", Value=119)]
			ArmyRedSend = 119,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRedGet", Value=120)]
			ArmyRedGet = 120,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRedInfo", Value=121)]
			ArmyRedInfo = 121,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmySetIconText", Value=122)]
			ArmySetIconText = 122,
			/// <summary>
			/// SpringDrawInfo and SpringDraw take 123 and 124 inside a block whose other members
			/// are all Army*. A range test such as 100 to 132 would therefore match these two as
			/// well as the army members.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SpringDrawInfo", Value=123)]
			SpringDrawInfo = 123,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SpringDraw", Value=124)]
			SpringDraw = 124,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmySignIn", Value=125)]
			ArmySignIn = 125,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRedBagList", Value=126)]
			ArmyRedBagList = 126,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyWarehouseList", Value=127)]
			ArmyWarehouseList = 127,
			/// <summary>
			/// 128 is the first value in this enum that needs two bytes as a protobuf varint. Each
			/// varint byte carries seven bits plus a continuation flag, so 127 encodes as the
			/// single byte 0x7F, while 128 encodes as 0x80 0x01. Default and 100 to 127 take one
			/// byte; every later value, up to the largest here (3402), takes two. All values are
			/// non-negative; protobuf writes a negative enum number as a ten-byte varint.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyWarehouseRetrieve", Value=128)]
			ArmyWarehouseRetrieve = 128,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyWarehouseDonate", Value=129)]
			ArmyWarehouseDonate = 129,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyBossInfo", Value=130)]
			ArmyBossInfo = 130,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyBossUpgrade", Value=131)]
			ArmyBossUpgrade = 131,
			/// <summary>
			/// ArmyRevengeList at 132 closes the 100 block, and 133 has no member. More Army*
			/// members appear in the 3000 block, such as ArmyShopList at 3076 and ArmyTaskList at
			/// 3311, so a member's prefix does not tell which block it sits in.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRevengeList", Value=132)]
			ArmyRevengeList = 132,
			/// <summary>
			/// The 1000 block spans 1000 to 1018, and every member in it is named Battle*; with its
			/// single hole it holds 18 members. Other Battle* members, such as BattleEnd (3002),
			/// BattleStart (3047) and BattleBoxInfo (3317), lie in the 3000 block instead.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleLogin", Value=1000)]
			BattleLogin = 1000,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleSync", Value=1001)]
			BattleSync = 1001,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleJoin", Value=1002)]
			BattleJoin = 1002,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBegin", Value=1003)]
			BattleBegin = 1003,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleFinish", Value=1004)]
			BattleFinish = 1004,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleSelHero", Value=1005)]
			BattleSelHero = 1005,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleSelConfirm", Value=1006)]
			BattleSelConfirm = 1006,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleReadyStatus", Value=1007)]
			BattleReadyStatus = 1007,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleLoading", Value=1008)]
			BattleLoading = 1008,
			/// <summary>
			/// BattleServerBattleEnd (1009), BattleFinish (1004) and BattleEnd (3002) are three
			/// different ids despite their similar names. Code that reacts to one of them does not
			/// react to the others unless it lists each number.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleServerBattleEnd", Value=1009)]
			BattleServerBattleEnd = 1009,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleHeartbeat", Value=1010)]
			BattleHeartbeat = 1010,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBan", Value=1011)]
			BattleBan = 1011,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattlePick", Value=1012)]
			BattlePick = 1012,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattlePreReady", Value=1013)]
			BattlePreReady = 1013,
			/// <summary>
			/// No member has 1014: BattlePreReady is 1013 and BattleHelp is 1015. C# still allows
			/// (MSG)1014. The result prints as "1014", Enum.IsDefined(typeof(MSG), 1014) returns
			/// false, and a switch over MSG sends it to its default branch. Assigning 1014 to a new
			/// member would make any such value resolve to that member from then on.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleHelp", Value=1015)]
			BattleHelp = 1015,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBanPickSwitch", Value=1016)]
			BattleBanPickSwitch = 1016,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleReLogin", Value=1017)]
			BattleReLogin = 1017,
			/// <summary>
			/// BattleFrameList at 1018 is the highest number in the 1000 block; 1019 through 1999
			/// have no members.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleFrameList", Value=1018)]
			BattleFrameList = 1018,
			/// <summary>
			/// The 2000 block runs without holes from 2000 to 2015, 16 members, mixing Match*,
			/// Team* and CompetitionV2* names. Team* members also appear in the 3000 block, for
			/// example TeamCreate at 3001 and TeamApply at 3033.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MatchFirst", Value=2000)]
			MatchFirst = 2000,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamExit", Value=2001)]
			TeamExit = 2001,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamList", Value=2002)]
			TeamList = 2002,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MatchBattleInfo", Value=2003)]
			MatchBattleInfo = 2003,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamBeginMatch", Value=2004)]
			TeamBeginMatch = 2004,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamDelMatch", Value=2005)]
			TeamDelMatch = 2005,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamRobotAdd", Value=2006)]
			TeamRobotAdd = 2006,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamRobotRemove", Value=2007)]
			TeamRobotRemove = 2007,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamPosChange", Value=2008)]
			TeamPosChange = 2008,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamByKick", Value=2009)]
			TeamByKick = 2009,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamReady", Value=2010)]
			TeamReady = 2010,
			/// <summary>
			/// The members from 2011 to 2015 are the only CompetitionV2* entries in the 2000 block.
			/// CompetitionV2AwardStatus and CompetitionV2Award sit at 3393 and 3394, so the
			/// CompetitionV2 ids do not form one contiguous range.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionV2SignUp", Value=2011)]
			CompetitionV2SignUp = 2011,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionV2Status", Value=2012)]
			CompetitionV2Status = 2012,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionV2Exit", Value=2013)]
			CompetitionV2Exit = 2013,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionV2PlayerUpdate", Value=2014)]
			CompetitionV2PlayerUpdate = 2014,
			/// <summary>
			/// CompetitionV2SignUpInfo at 2015 closes the 2000 block; 2016 through 2999 have no
			/// members.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionV2SignUpInfo", Value=2015)]
			CompetitionV2SignUpInfo = 2015,
			/// <summary>
			/// The 3000 block starts at Login and is the longest, running up to 3402 in ascending
			/// order. Its holes are noted beside the members that follow them. Its members carry
			/// many different prefixes, including Battle*, Team*, Army* and CompetitionV2* names
			/// that also occur in the lower blocks.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"Login", Value=3000)]
			Login = 3000,
			/// <summary>
			/// TeamCreate is 3001, while TeamExit and TeamList are 2001 and 2002. The enum keeps no
			/// fixed offset between related-looking names, so each number has to be read from its
			/// own member rather than worked out from a neighbour.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamCreate", Value=3001)]
			TeamCreate = 3001,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleEnd", Value=3002)]
			BattleEnd = 3002,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroBuy", Value=3003)]
			HeroBuy = 3003,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SkinBuy", Value=3004)]
			SkinBuy = 3004,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalDraw", Value=3005)]
			MedalDraw = 3005,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalBuy", Value=3006)]
			MedalBuy = 3006,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalAdornList", Value=3007)]
			MedalAdornList = 3007,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalAdornBuy", Value=3008)]
			MedalAdornBuy = 3008,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalUp", Value=3009)]
			MedalUp = 3009,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalDown", Value=3010)]
			MedalDown = 3010,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalOpenPage", Value=3011)]
			MedalOpenPage = 3011,
			/// <summary>
			/// 3012 and 3013 are skipped between MedalOpenPage (3011) and MedalSkillActive (3014).
			/// A value in that range is representable as MSG but matches no name.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalSkillActive", Value=3014)]
			MedalSkillActive = 3014,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalSkillEquip", Value=3015)]
			MedalSkillEquip = 3015,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalAllDown", Value=3016)]
			MedalAllDown = 3016,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalSell", Value=3017)]
			MedalSell = 3017,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalSellBatch", Value=3018)]
			MedalSellBatch = 3018,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"OnlineDuration", Value=3019)]
			OnlineDuration = 3019,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChenMiOffline", Value=3020)]
			ChenMiOffline = 3020,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendList", Value=3021)]
			FriendList = 3021,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendAddList", Value=3022)]
			FriendAddList = 3022,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendApply", Value=3023)]
			FriendApply = 3023,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendReply", Value=3024)]
			FriendReply = 3024,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendApplyList", Value=3025)]
			FriendApplyList = 3025,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendDelete", Value=3026)]
			FriendDelete = 3026,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendAddSearch", Value=3027)]
			FriendAddSearch = 3027,
			/// <summary>
			/// Three numbers, 3028 to 3030, have no members between FriendAddSearch (3027) and
			/// ArenaSubRankList (3031).
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArenaSubRankList", Value=3031)]
			ArenaSubRankList = 3031,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArenaSubRank", Value=3032)]
			ArenaSubRank = 3032,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamApply", Value=3033)]
			TeamApply = 3033,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamByApply", Value=3034)]
			TeamByApply = 3034,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamJoin", Value=3035)]
			TeamJoin = 3035,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamRefuse", Value=3036)]
			TeamRefuse = 3036,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TeamByRefuse", Value=3037)]
			TeamByRefuse = 3037,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"NameSet", Value=3038)]
			NameSet = 3038,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FCMSet", Value=3039)]
			FCMSet = 3039,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"KickByRepeatLogin", Value=3040)]
			KickByRepeatLogin = 3040,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"RankList", Value=3041)]
			RankList = 3041,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"RecentContactList", Value=3042)]
			RecentContactList = 3042,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MailList", Value=3043)]
			MailList = 3043,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MailRead", Value=3044)]
			MailRead = 3044,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MailReward", Value=3045)]
			MailReward = 3045,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MailDel", Value=3046)]
			MailDel = 3046,
			/// <summary>
			/// BattleStart at 3047 is far from the Battle* ids of the 1000 block, such as
			/// BattleBegin at 1003. The two are distinct numbers, and nothing here relates them.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleStart", Value=3047)]
			BattleStart = 3047,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AchievementReward", Value=3048)]
			AchievementReward = 3048,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AchievementList", Value=3049)]
			AchievementList = 3049,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UserInfoBase", Value=3050)]
			UserInfoBase = 3050,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UserInfoBattle", Value=3051)]
			UserInfoBattle = 3051,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UserInfoScore", Value=3052)]
			UserInfoScore = 3052,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UserInfoHero", Value=3053)]
			UserInfoHero = 3053,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UserInfoBattleRecord", Value=3054)]
			UserInfoBattleRecord = 3054,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatSend", Value=3055)]
			ChatSend = 3055,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatList", Value=3056)]
			ChatList = 3056,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatAsyn", Value=3057)]
			ChatAsyn = 3057,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatPrivateRecentList", Value=3058)]
			ChatPrivateRecentList = 3058,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SignList", Value=3059)]
			SignList = 3059,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SignReward", Value=3060)]
			SignReward = 3060,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TaskDailyList", Value=3061)]
			TaskDailyList = 3061,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TaskDailyReward", Value=3062)]
			TaskDailyReward = 3062,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"TaskWeeklyAcReward", Value=3063)]
			TaskWeeklyAcReward = 3063,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"NoticeGet", Value=3064)]
			NoticeGet = 3064,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GxGet", Value=3065)]
			GxGet = 3065,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ClientError", Value=3066)]
			ClientError = 3066,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeadImageChange", Value=3067)]
			HeadImageChange = 3067,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SkinEquip", Value=3068)]
			SkinEquip = 3068,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"Heartbeat", Value=3069)]
			Heartbeat = 3069,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatTextCheck", Value=3070)]
			ChatTextCheck = 3070,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ExchangeCode", Value=3071)]
			ExchangeCode = 3071,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ItemNumList", Value=3072)]
			ItemNumList = 3072,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ItemNum", Value=3073)]
			ItemNum = 3073,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeadImageBuy", Value=3074)]
			HeadImageBuy = 3074,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeadBoxChange", Value=3075)]
			HeadBoxChange = 3075,
			/// <summary>
			/// ArmyShopList through ArmyUserOnlineList (3076 to 3079) are Army* members outside the
			/// 100 block. So are ArmyRequest, ArmyRequestHelp and ArmyRequestInfo (3111 to 3113)
			/// and the ArmyTask* and ArmyPlunder* members (3311 to 3316).
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyShopList", Value=3076)]
			ArmyShopList = 3076,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyShopBuy", Value=3077)]
			ArmyShopBuy = 3077,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyShopRefresh", Value=3078)]
			ArmyShopRefresh = 3078,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyUserOnlineList", Value=3079)]
			ArmyUserOnlineList = 3079,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckInfo", Value=3080)]
			LuckInfo = 3080,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckStart", Value=3081)]
			LuckStart = 3081,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckDraw", Value=3082)]
			LuckDraw = 3082,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckRefresh", Value=3083)]
			LuckRefresh = 3083,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckBaoKuDraw", Value=3084)]
			LuckBaoKuDraw = 3084,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckBroadcast", Value=3085)]
			LuckBroadcast = 3085,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SkinBuyForFriend", Value=3086)]
			SkinBuyForFriend = 3086,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleLike", Value=3087)]
			BattleLike = 3087,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleReport", Value=3088)]
			BattleReport = 3088,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LimitActionList", Value=3089)]
			LimitActionList = 3089,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ActionConditionList", Value=3090)]
			ActionConditionList = 3090,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ActionConditionAward", Value=3091)]
			ActionConditionAward = 3091,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FirstRechargeReward", Value=3092)]
			FirstRechargeReward = 3092,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"VipReward", Value=3093)]
			VipReward = 3093,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"VipInfo", Value=3094)]
			VipInfo = 3094,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatReport", Value=3095)]
			ChatReport = 3095,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SuiShopBuy", Value=3096)]
			SuiShopBuy = 3096,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatBlackList", Value=3097)]
			ChatBlackList = 3097,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatBlackListAdd", Value=3098)]
			ChatBlackListAdd = 3098,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatBlackListRemove", Value=3099)]
			ChatBlackListRemove = 3099,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"VipShowLevelSet", Value=3100)]
			VipShowLevelSet = 3100,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatBoxIdSet", Value=3101)]
			ChatBoxIdSet = 3101,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SeasonInfo", Value=3102)]
			SeasonInfo = 3102,
			/// <summary>
			/// 3103 is unassigned: SeasonInfo is 3102 and MonthCardInfo is 3104. SeasonShopInfo and
			/// SeasonShopBuy appear much later, at 3391 and 3392.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MonthCardInfo", Value=3104)]
			MonthCardInfo = 3104,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MonthCardBuy", Value=3105)]
			MonthCardBuy = 3105,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MonthCardBuyForFriend", Value=3106)]
			MonthCardBuyForFriend = 3106,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MonthCardTakeReward", Value=3107)]
			MonthCardTakeReward = 3107,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroLuckInfo", Value=3108)]
			HeroLuckInfo = 3108,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroLuckDraw", Value=3109)]
			HeroLuckDraw = 3109,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroLuckRefresh", Value=3110)]
			HeroLuckRefresh = 3110,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRequest", Value=3111)]
			ArmyRequest = 3111,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRequestHelp", Value=3112)]
			ArmyRequestHelp = 3112,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyRequestInfo", Value=3113)]
			ArmyRequestInfo = 3113,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroBattleInfo", Value=3114)]
			HeroBattleInfo = 3114,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroBattleReward", Value=3115)]
			HeroBattleReward = 3115,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroBattleRankList", Value=3116)]
			HeroBattleRankList = 3116,
			/// <summary>
			/// After HeroBattleRankList at 3116 the numbering jumps to 3227. That leaves 110
			/// numbers, 3117 to 3226, without members; a value in that range read into an MSG field
			/// is kept as a number with no name.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ClientJsonGetSuiShop", Value=3227)]
			ClientJsonGetSuiShop = 3227,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckItemListConfig", Value=3228)]
			LuckItemListConfig = 3228,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ClientJsonGetHeroBattle", Value=3229)]
			ClientJsonGetHeroBattle = 3229,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleDelay", Value=3230)]
			BattleDelay = 3230,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UserList", Value=3231)]
			UserList = 3231,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ClientJsonGetQQAward", Value=3232)]
			ClientJsonGetQQAward = 3232,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"QQAwardReceive", Value=3233)]
			QQAwardReceive = 3233,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"Recharge", Value=3234)]
			Recharge = 3234,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LookBlueVip", Value=3235)]
			LookBlueVip = 3235,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ClientJsonGetLimitDis", Value=3236)]
			ClientJsonGetLimitDis = 3236,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LimitDisBuy", Value=3237)]
			LimitDisBuy = 3237,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"WeAwardReceive", Value=3238)]
			WeAwardReceive = 3238,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ClientJsonGetWeAward", Value=3239)]
			ClientJsonGetWeAward = 3239,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroUpgradeStar", Value=3240)]
			HeroUpgradeStar = 3240,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ReceivePVEAward", Value=3241)]
			ReceivePVEAward = 3241,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"DNDSet", Value=3242)]
			DNDSet = 3242,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PVEAwardInfo", Value=3243)]
			PVEAwardInfo = 3243,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroLotteryInfo", Value=3244)]
			HeroLotteryInfo = 3244,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroLotteryReward", Value=3245)]
			HeroLotteryReward = 3245,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckyDialInfo", Value=3246)]
			LuckyDialInfo = 3246,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckyDialReward", Value=3247)]
			LuckyDialReward = 3247,
			/// <summary>
			/// 3248 is skipped between LuckyDialReward (3247) and HeroUpgradeStarQuick (3249).
			/// HeroUpgradeStar, at 3240, is a separate id from HeroUpgradeStarQuick.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroUpgradeStarQuick", Value=3249)]
			HeroUpgradeStarQuick = 3249,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalRecommend", Value=3250)]
			MedalRecommend = 3250,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalRecommendLook", Value=3251)]
			MedalRecommendLook = 3251,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalRecommendLike", Value=3252)]
			MedalRecommendLike = 3252,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalRecommendUnlike", Value=3253)]
			MedalRecommendUnlike = 3253,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalRecommendFirst", Value=3254)]
			MedalRecommendFirst = 3254,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalPageBind", Value=3255)]
			MedalPageBind = 3255,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MedalBatchPrice", Value=3256)]
			MedalBatchPrice = 3256,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AchievementLevelAward", Value=3257)]
			AchievementLevelAward = 3257,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AchievementLevelList", Value=3258)]
			AchievementLevelList = 3258,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ClientJsonGetLuckRecharge", Value=3259)]
			ClientJsonGetLuckRecharge = 3259,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckRechargeRewardTake", Value=3260)]
			LuckRechargeRewardTake = 3260,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckRechargeNotifyClose", Value=3261)]
			LuckRechargeNotifyClose = 3261,
			/// <summary>
			/// 3262 has no member; LuckRechargeNotifyClose is 3261 and CostSurprisesInfo follows at
			/// 3263.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CostSurprisesInfo", Value=3263)]
			CostSurprisesInfo = 3263,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CostSurprisesAward", Value=3264)]
			CostSurprisesAward = 3264,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FeatureTimeNotify", Value=3265)]
			FeatureTimeNotify = 3265,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MysteryStoreInfo", Value=3266)]
			MysteryStoreInfo = 3266,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MysteryStoreDis", Value=3267)]
			MysteryStoreDis = 3267,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CrystalDraw", Value=3268)]
			CrystalDraw = 3268,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"OfficialInfo", Value=3269)]
			OfficialInfo = 3269,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"UpOfficial", Value=3270)]
			UpOfficial = 3270,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"OfficialAward", Value=3271)]
			OfficialAward = 3271,
			/// <summary>
			/// Three numbers, 3272 to 3274, are skipped between OfficialAward (3271) and
			/// LevelAwardList (3275).
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LevelAwardList", Value=3275)]
			LevelAwardList = 3275,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LevelAward", Value=3276)]
			LevelAward = 3276,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SignTotalReward", Value=3277)]
			SignTotalReward = 3277,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ActionBoxSlotOpen", Value=3278)]
			ActionBoxSlotOpen = 3278,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ActionBoxPutInSlot", Value=3279)]
			ActionBoxPutInSlot = 3279,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ActionBoxOpen", Value=3280)]
			ActionBoxOpen = 3280,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionFinalNotifyInfo", Value=3281)]
			CompetitionFinalNotifyInfo = 3281,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionMatchMap", Value=3282)]
			CompetitionMatchMap = 3282,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GotoCompetitionFinal", Value=3283)]
			GotoCompetitionFinal = 3283,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionBattleInfo", Value=3284)]
			CompetitionBattleInfo = 3284,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionBetInfo", Value=3285)]
			CompetitionBetInfo = 3285,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionBet", Value=3286)]
			CompetitionBet = 3286,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionRandHero", Value=3287)]
			CompetitionRandHero = 3287,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionRankList", Value=3288)]
			CompetitionRankList = 3288,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteInvitorRewardInfo", Value=3289)]
			InviteInvitorRewardInfo = 3289,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteCodeInvitor", Value=3290)]
			InviteCodeInvitor = 3290,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteRechargeBackInfo", Value=3291)]
			InviteRechargeBackInfo = 3291,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteInviteeRewardInfo", Value=3292)]
			InviteInviteeRewardInfo = 3292,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteInviteeRewardTake", Value=3293)]
			InviteInviteeRewardTake = 3293,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteInvitorRewardLoginTake", Value=3294)]
			InviteInvitorRewardLoginTake = 3294,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteInvitorRewardBackNumTake", Value=3295)]
			InviteInvitorRewardBackNumTake = 3295,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteInviteeBindInvitorRewardTake", Value=3296)]
			InviteInviteeBindInvitorRewardTake = 3296,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteRechargeBackTake", Value=3297)]
			InviteRechargeBackTake = 3297,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"InviteCodeBind", Value=3298)]
			InviteCodeBind = 3298,
			/// <summary>
			/// The Competition-named members here, 3281 to 3288 and this one at 3299, are separate
			/// from the CompetitionV2* ids. A number from one set never matches a member of the
			/// other.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionWinNotify", Value=3299)]
			CompetitionWinNotify = 3299,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CrystalShopInfo", Value=3300)]
			CrystalShopInfo = 3300,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CrystalShopFresh", Value=3301)]
			CrystalShopFresh = 3301,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CrystalShopBuy", Value=3302)]
			CrystalShopBuy = 3302,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GrabRedPacketInfo", Value=3303)]
			GrabRedPacketInfo = 3303,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GrabRedPacket", Value=3304)]
			GrabRedPacket = 3304,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"GrabRedPacketShare", Value=3305)]
			GrabRedPacketShare = 3305,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckTreeInfo", Value=3306)]
			LuckTreeInfo = 3306,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckTreeUseWater", Value=3307)]
			LuckTreeUseWater = 3307,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckTreeSignIn", Value=3308)]
			LuckTreeSignIn = 3308,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckTreeGetAward", Value=3309)]
			LuckTreeGetAward = 3309,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LuckTreeRank", Value=3310)]
			LuckTreeRank = 3310,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyTaskList", Value=3311)]
			ArmyTaskList = 3311,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyTaskReward", Value=3312)]
			ArmyTaskReward = 3312,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyTaskWeeklyAcReward", Value=3313)]
			ArmyTaskWeeklyAcReward = 3313,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyPlunderResurrectInfo", Value=3314)]
			ArmyPlunderResurrectInfo = 3314,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyPlunderResurrect", Value=3315)]
			ArmyPlunderResurrect = 3315,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArmyPlunderRewardRestNum", Value=3316)]
			ArmyPlunderRewardRestNum = 3316,
			/// <summary>
			/// BattleBoxInfo through BattleBoxDelete (3317 to 3321) are Battle* names inside the
			/// 3000 block. A range test on 1000 to 1018 for Battle* messages would not include
			/// them.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBoxInfo", Value=3317)]
			BattleBoxInfo = 3317,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBoxSlotOpen", Value=3318)]
			BattleBoxSlotOpen = 3318,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBoxIntoSlot", Value=3319)]
			BattleBoxIntoSlot = 3319,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBoxAward", Value=3320)]
			BattleBoxAward = 3320,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBoxDelete", Value=3321)]
			BattleBoxDelete = 3321,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChessboardDiceInfo", Value=3322)]
			ChessboardDiceInfo = 3322,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChessboardDiceDo", Value=3323)]
			ChessboardDiceDo = 3323,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChessboardDiceAward", Value=3324)]
			ChessboardDiceAward = 3324,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleTypeInfo", Value=3325)]
			BattleTypeInfo = 3325,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HonorScoreQuery", Value=3326)]
			HonorScoreQuery = 3326,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HonorScoreLogQuery", Value=3327)]
			HonorScoreLogQuery = 3327,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"VipStoneInfo", Value=3328)]
			VipStoneInfo = 3328,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"VipStoneBuy", Value=3329)]
			VipStoneBuy = 3329,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"VipStoneRewardTake", Value=3330)]
			VipStoneRewardTake = 3330,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroYUANStarBagBuy", Value=3331)]
			HeroYUANStarBagBuy = 3331,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroYUANStarBag", Value=3332)]
			HeroYUANStarBag = 3332,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"DoubleBuffNotify", Value=3333)]
			DoubleBuffNotify = 3333,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendShopBuy", Value=3334)]
			FriendShopBuy = 3334,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendSendCoin", Value=3335)]
			FriendSendCoin = 3335,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendShopInfo", Value=3336)]
			FriendShopInfo = 3336,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendApplyRelation", Value=3337)]
			FriendApplyRelation = 3337,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendDeleteRelation", Value=3338)]
			FriendDeleteRelation = 3338,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendConfirmRefuseRelationship", Value=3339)]
			FriendConfirmRefuseRelationship = 3339,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendReplyRelation", Value=3340)]
			FriendReplyRelation = 3340,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LimitBoxInfo", Value=3341)]
			LimitBoxInfo = 3341,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LimitBoxBuy", Value=3342)]
			LimitBoxBuy = 3342,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"LimitBoxGet", Value=3343)]
			LimitBoxGet = 3343,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FriendRelationList", Value=3344)]
			FriendRelationList = 3344,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportInfo", Value=3345)]
			PassportInfo = 3345,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportBuyLevel", Value=3346)]
			PassportBuyLevel = 3346,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportPromotion", Value=3347)]
			PassportPromotion = 3347,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportPromotionForFriend", Value=3348)]
			PassportPromotionForFriend = 3348,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportLvAwardQuickGet", Value=3349)]
			PassportLvAwardQuickGet = 3349,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportShopInfo", Value=3350)]
			PassportShopInfo = 3350,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportShopBuy", Value=3351)]
			PassportShopBuy = 3351,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportTaskList", Value=3352)]
			PassportTaskList = 3352,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"PassportGradeGet", Value=3353)]
			PassportGradeGet = 3353,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AnniversaryInfo", Value=3354)]
			AnniversaryInfo = 3354,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AnniversaryDaysAward", Value=3355)]
			AnniversaryDaysAward = 3355,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AnniversaryDrawAward", Value=3356)]
			AnniversaryDrawAward = 3356,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArrowDrawInfo", Value=3357)]
			ArrowDrawInfo = 3357,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ArrowDraw", Value=3358)]
			ArrowDraw = 3358,
			/// <summary>
			/// 3359 has no member; ArrowDraw is 3358 and HeroExclusiveExchange is 3360.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroExclusiveExchange", Value=3360)]
			HeroExclusiveExchange = 3360,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBubbleEquip", Value=3361)]
			BattleBubbleEquip = 3361,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBubbleSale", Value=3362)]
			BattleBubbleSale = 3362,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBubbleUse", Value=3363)]
			BattleBubbleUse = 3363,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBubbleList", Value=3364)]
			BattleBubbleList = 3364,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeadBoxBuy", Value=3365)]
			HeadBoxBuy = 3365,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatBoxBuy", Value=3366)]
			ChatBoxBuy = 3366,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"OnePayInfo", Value=3367)]
			OnePayInfo = 3367,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"OnePayBuy", Value=3368)]
			OnePayBuy = 3368,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"MysteryStoreLog", Value=3369)]
			MysteryStoreLog = 3369,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EveryChargeInfo", Value=3370)]
			EveryChargeInfo = 3370,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EveryChargeAward", Value=3371)]
			EveryChargeAward = 3371,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FourHeroGiftBuy", Value=3372)]
			FourHeroGiftBuy = 3372,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"FourHeroGiftNotify", Value=3373)]
			FourHeroGiftNotify = 3373,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EasyConvert", Value=3374)]
			EasyConvert = 3374,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EventDataInfo", Value=3375)]
			EventDataInfo = 3375,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EventDraw", Value=3376)]
			EventDraw = 3376,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EventTaskTake", Value=3377)]
			EventTaskTake = 3377,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EventNoticeLog", Value=3378)]
			EventNoticeLog = 3378,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleLikeByRobot", Value=3379)]
			BattleLikeByRobot = 3379,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleLikeNotice", Value=3380)]
			BattleLikeNotice = 3380,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"BattleBubbleBuy", Value=3381)]
			BattleBubbleBuy = 3381,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChenMiGiftAward", Value=3382)]
			ChenMiGiftAward = 3382,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EmoticonBuy", Value=3383)]
			EmoticonBuy = 3383,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EventNoviceInfo", Value=3384)]
			EventNoviceInfo = 3384,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"EventNoviceAward", Value=3385)]
			EventNoviceAward = 3385,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChipFuseConvert", Value=3386)]
			ChipFuseConvert = 3386,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChipFuseNoticeLog", Value=3387)]
			ChipFuseNoticeLog = 3387,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChipFuseInfo", Value=3388)]
			ChipFuseInfo = 3388,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HourlyActivityInfo", Value=3389)]
			HourlyActivityInfo = 3389,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HourlyActivityAward", Value=3390)]
			HourlyActivityAward = 3390,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SeasonShopInfo", Value=3391)]
			SeasonShopInfo = 3391,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"SeasonShopBuy", Value=3392)]
			SeasonShopBuy = 3392,
			/// <summary>
			/// These two CompetitionV2* ids continue the set that stops at 2015. A test such as
			/// 2011 to 2015 for CompetitionV2 messages would miss 3393 and 3394.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionV2AwardStatus", Value=3393)]
			CompetitionV2AwardStatus = 3393,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"CompetitionV2Award", Value=3394)]
			CompetitionV2Award = 3394,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"ChatBan", Value=3395)]
			ChatBan = 3395,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AstrologyInfo", Value=3396)]
			AstrologyInfo = 3396,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AstrologyAward", Value=3397)]
			AstrologyAward = 3397,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AstrologySetInfo", Value=3398)]
			AstrologySetInfo = 3398,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"AstrologyExchange", Value=3399)]
			AstrologyExchange = 3399,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"HeroAwakeLevelUp", Value=3400)]
			HeroAwakeLevelUp = 3400,
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"StoreBuyInfo", Value=3401)]
			StoreBuyInfo = 3401,
			/// <summary>
			/// StoreBuy holds the largest value, 3402, which takes two bytes as a varint. Since
			/// 3402 = 26 × 128 + 74, the first byte is 74 with the continuation bit set (0xCA) and
			/// the second byte is 26 (0x1A). StoreBuy has no trailing comma, so appending a member
			/// after it needs a comma added here; 3403 is the next number above it.
			/// </summary>
			[global::ProtoBuf.ProtoEnumAttribute(Name=@"StoreBuy", Value=3402)]
			StoreBuy = 3402
		}
	
}
