#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{
    /// <summary>
    /// The wire format identifies messages and fields only by tag numbers, so the Name values here
    /// and on each member matter for schema text but not for the encoded bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleRecord")]
    public class BattleRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates an instance through this parameterless constructor before filling
        /// fields from the stream, so the list fields below already exist when entries are added.
        /// </summary>
        public BattleRecord() {}
        
        private BATTLE_TYPE _battleType;
        /// <summary>
        /// Tag 1 is what the wire carries for this field, so renumbering it breaks compatibility
        /// with peers built on the old number. DefaultValue only tells protobuf-net which value it
        /// may omit when writing; it does not assign the field, so a new instance holds the enum's
        /// zero value until set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
        public BATTLE_TYPE battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        /// <summary>
        /// Getter-only and created once, so deserialization appends parsed entries to this same
        /// list. Merging data with 3 users into an instance that already holds 2 leaves 5, not 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleRecordUser> _battleRecordUserList = new global::System.Collections.Generic.List<BattleRecordUser>();
        [global::ProtoBuf.ProtoMember(2, Name=@"battleRecordUserList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleRecordUser> battleRecordUserList
        {
            get { return _battleRecordUserList; }
        }
  
        /// <summary>
        /// Same append-on-read behaviour as the user list; entries come back in the order they were
        /// written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleTeamInfo> _teamInfoList = new global::System.Collections.Generic.List<BattleTeamInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"teamInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleTeamInfo> teamInfoList
        {
            get { return _teamInfoList; }
        }
  
        private bool _isWin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isWin
        {
            get { return _isWin; }
            set { _isWin = value; }
        }

        private int _winTeam;
        /// <summary>
        /// TwosComplement writes a plain varint: 2 costs one byte after the tag, while a negative
        /// value such as -1 is sign-extended to 64 bits and costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int winTeam
        {
            get { return _winTeam; }
            set { _winTeam = value; }
        }

        /// <summary>
        /// Uses the same enum type as battleType but under its own tag, so the two values are
        /// written and read independently of each other.
        /// </summary>
        private BATTLE_TYPE _rankBattleType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rankBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
        public BATTLE_TYPE rankBattleType
        {
            get { return _rankBattleType; }
            set { _rankBattleType = value; }
        }

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to store fields whose tags
        /// match no member, so data from a wider schema survives a read-then-write round trip. With
        /// createIfMissing false and nothing stored, it returns null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Stays null until unknown data arrives or a caller asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleRecordUser")]
    public class BattleRecordUser : global::ProtoBuf.IExtensible
    {
        public BattleRecordUser() {}
        
        /// <summary>
        /// Starting at the empty string matches the DefaultValue, so an unset uid is left off the
        /// wire and reads back as empty rather than null.
        /// </summary>
        private string _uid = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _tid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        private int _skinId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skinId
        {
            get { return _skinId; }
            set { _skinId = value; }
        }

        /// <summary>
        /// A bool goes out as a one-byte varint; false equals the declared default and is not
        /// written at all.
        /// </summary>
        private bool _isRobot;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isRobot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isRobot
        {
            get { return _isRobot; }
            set { _isRobot = value; }
        }

        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _level;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _killNum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killNum
        {
            get { return _killNum; }
            set { _killNum = value; }
        }

        private int _deadNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"deadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int deadNum
        {
            get { return _deadNum; }
            set { _deadNum = value; }
        }

        private int _assistNum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"assistNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int assistNum
        {
            get { return _assistNum; }
            set { _assistNum = value; }
        }

        /// <summary>
        /// Repeated enum without IsPacked, so each entry is written as its own tag and varint:
        /// three results mean three tag-value pairs. Getter-only like the lists above, so reads
        /// append to what is already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BATTLE_RESULT_TYPE> _battleResultTypeList = new global::System.Collections.Generic.List<BATTLE_RESULT_TYPE>();
        [global::ProtoBuf.ProtoMember(10, Name=@"battleResultTypeList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<BATTLE_RESULT_TYPE> battleResultTypeList
        {
            get { return _battleResultTypeList; }
        }
  
        private int _score;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// COMMON is the value omitted when writing; any other value is encoded as the enum's
        /// underlying integer.
        /// </summary>
        private BLUE_VIP_TYPE _blueVipType;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
        public BLUE_VIP_TYPE blueVipType
        {
            get { return _blueVipType; }
            set { _blueVipType = value; }
        }

        private int _blueVipLevel;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blueVipLevel
        {
            get { return _blueVipLevel; }
            set { _blueVipLevel = value; }
        }

        private bool _isBlueYearVip;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBlueYearVip
        {
            get { return _isBlueYearVip; }
            set { _isBlueYearVip = value; }
        }

        private int _vipLevel;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }

        /// <summary>
        /// Works as in BattleRecord, keeping unrecognized fields of each user entry on that entry.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Has no explicit constructor; the compiler's parameterless one is what protobuf-net uses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleTeamInfo")]
    public class BattleTeamInfo : global::ProtoBuf.IExtensible
    {
        private int _tid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        private int _gameScore;
        /// <summary>
        /// No member here takes tag 2, so a field arriving with tag 2 ends up in the extension
        /// object; a new member must not reuse 1 or 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameScore
        {
            get { return _gameScore; }
            set { _gameScore = value; }
        }

        /// <summary>
        /// Same extension hook as the other contracts, scoped to a single team entry.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
