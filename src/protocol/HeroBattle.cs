/*
 * Holds protobuf-net request and reply contracts in three pairs: HeroBattleInfo, HeroBattleReward
 * and HeroBattleRankList. Each request carries only integers: one id, or an id with a startRank
 * and an endRank. The replies carry counters and reward ids, a CommonUpdate, or
 * CommonHeroBattleRank entries. Members are matched on the wire by field number, not by
 * declaration order or property name. Each class keeps unknown fields in its own extension object,
 * so fields from a wider schema pass through a read and write unchanged.
 */
#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
namespace protocol
{

    /// <summary>
    /// A heroBattleId of zero is not written, so the receiver cannot tell it apart from a message
    /// with no id set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroBattleInfoRequest")]
    public class HeroBattleInfoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Like every class here, this has an empty public constructor, which protobuf-net uses to
        /// create instances while reading.
        /// </summary>
        public HeroBattleInfoRequest() {}
        
        private int _heroBattleId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroBattleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int heroBattleId
        {
            get { return _heroBattleId; }
            set { _heroBattleId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// All counters are independent optional ints. The class enforces no relation between
    /// todayChallengeNum, todayChallengeNumLimit and challengeNum, so any such check must be done
    /// by the code that reads them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroBattleInfoResponse")]
    public class HeroBattleInfoResponse : global::ProtoBuf.IExtensible
    {
        public HeroBattleInfoResponse() {}
        
        private int _myRank = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myRank
        {
            get { return _myRank; }
            set { _myRank = value; }
        }

        private int _myScore = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myScore
        {
            get { return _myScore; }
            set { _myScore = value; }
        }

        private int _todayChallengeNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"todayChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int todayChallengeNum
        {
            get { return _todayChallengeNum; }
            set { _todayChallengeNum = value; }
        }

        private int _todayChallengeNumLimit = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"todayChallengeNumLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int todayChallengeNumLimit
        {
            get { return _todayChallengeNumLimit; }
            set { _todayChallengeNumLimit = value; }
        }

        /// <summary>
        /// This member is declared before challengeNum but numbered 6, after it. The number is what
        /// identifies the field on the wire, so moving this declaration changes nothing, while
        /// renumbering it would stop peers from matching it. Without IsPacked, each id is written
        /// as its own tagged varint; for example, the list [3, 7] becomes two separate field 6
        /// records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _takeRewardIdList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"takeRewardIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> takeRewardIdList
        {
            get { return _takeRewardIdList; }
        }

        /// <summary>
        /// Field 5 is read and written like the other counters; its place after field 6 in the
        /// source has no effect on encoding.
        /// </summary>
        private int _challengeNum = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"challengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int challengeNum
        {
            get { return _challengeNum; }
            set { _challengeNum = value; }
        }

        /// <summary>
        /// As with the enum in CommonArmyRequestHelpInfo, the field starts at the enum's zero value
        /// while DefaultValue names ALL. Field 7 is skipped on write only when the value equals
        /// ALL.
        /// </summary>
        private BATTLE_TYPE _todayBattleType = default(BATTLE_TYPE);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"todayBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
        public BATTLE_TYPE todayBattleType
        {
            get { return _todayBattleType; }
            set { _todayBattleType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The message carries a single id. With id left at zero and no unknown fields stored, it
    /// serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroBattleRewardRequest")]
    public class HeroBattleRewardRequest : global::ProtoBuf.IExtensible
    {
        public HeroBattleRewardRequest() {}
        
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The reply holds only a CommonUpdate. If the sender leaves it null, nothing is written, and
    /// commonUpdate reads back as null, so callers must check it before use.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroBattleRewardResponse")]
    public class HeroBattleRewardResponse : global::ProtoBuf.IExtensible
    {
        public HeroBattleRewardResponse() {}
        
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The request carries an id plus a startRank and an endRank, each optional and defaulting to
    /// zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroBattleRankListRequest")]
    public class HeroBattleRankListRequest : global::ProtoBuf.IExtensible
    {
        public HeroBattleRankListRequest() {}
        
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// startRank and endRank are sent as given. The class does not check that startRank is at
        /// most endRank and places no bound on the span. A zero in either field is left off the
        /// wire and reads back as zero.
        /// </summary>
        private int _startRank = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int startRank
        {
            get { return _startRank; }
            set { _startRank = value; }
        }

        private int _endRank = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int endRank
        {
            get { return _endRank; }
            set { _endRank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// myRankInfo is a single optional nested entry, kept apart from the repeated rankList, and
    /// reads back as null when the sender omits it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroBattleRankListResponse")]
    public class HeroBattleRankListResponse : global::ProtoBuf.IExtensible
    {
        public HeroBattleRankListResponse() {}
        
        private CommonHeroBattleRank _myRankInfo = default(CommonHeroBattleRank);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonHeroBattleRank myRankInfo
        {
            get { return _myRankInfo; }
            set { _myRankInfo = value; }
        }
        /// <summary>
        /// The list is never null, and entries are appended in the order they arrive, so rankList
        /// keeps the sender's order. Merging a second message into the same instance adds its
        /// entries after the existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonHeroBattleRank> _rankList = new global::System.Collections.Generic.List<CommonHeroBattleRank>();
        [global::ProtoBuf.ProtoMember(2, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonHeroBattleRank> rankList
        {
            get { return _rankList; }
        }
        /// <summary>
        /// Unknown fields from a sender using a wider schema are kept here and written back on the
        /// next serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
