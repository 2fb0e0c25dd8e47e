/*
 * Declares protobuf-net contracts for chat data. ChatSendRequest holds a chat type, text, a
 * private target uid, a horn type, a send-to-all flag and an optional ChatTeamApply. ChatInfo
 * holds a chat entry: its type and text, the sender's uid, name, level, images, rank and VIP
 * fields, a long dateline, and optional nested CommonArmyRed, CommonArmyRequest and ChatTeamApply
 * messages. ChatTeamApply is the one contract both others embed. Several members share names
 * across ChatInfo and ChatSendRequest but use different tag numbers, so the two messages cannot be
 * read as each other.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatInfo")]
    public class ChatInfo : global::ProtoBuf.IExtensible
    {
        private CHAT_INFO_TYPE _infoType;
        /// <summary>
        /// NORMAL_ is the value skipped when writing; the field itself starts at the enum's zero
        /// value, since DefaultValue does not assign it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(CHAT_INFO_TYPE.NORMAL_)]
        public CHAT_INFO_TYPE infoType
        {
            get { return _infoType; }
            set { _infoType = value; }
        }

        private string _text = string.Empty;
        /// <summary>
        /// Starts empty to match its DefaultValue, so an unset text is not written and a message
        /// without it reads back as the empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        private string _uid = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private long _headImage;
        /// <summary>
        /// A long varint: values up to 127 fit in one byte after the tag, and negatives cost ten
        /// bytes, as with the int fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long headImage
        {
            get { return _headImage; }
            set { _headImage = value; }
        }

        private int _rankId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankId
        {
            get { return _rankId; }
            set { _rankId = value; }
        }

        private int _maxRankId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxRankId
        {
            get { return _maxRankId; }
            set { _maxRankId = value; }
        }

        private HORN_Type _hornType;
        /// <summary>
        /// Same enum as ChatSendRequest.hornType, but tag 9 here versus 4 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hornType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(HORN_Type.NORMAL)]
        public HORN_Type hornType
        {
            get { return _hornType; }
            set { _hornType = value; }
        }

        private long _dateline;
        /// <summary>
        /// Encoded like headImage as a signed varint; zero is the omitted default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dateline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long dateline
        {
            get { return _dateline; }
            set { _dateline = value; }
        }

        private bool _isSendToAll;
        /// <summary>
        /// Tag 11 here; ChatSendRequest carries the same-named flag under tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"isSendToAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isSendToAll
        {
            get { return _isSendToAll; }
            set { _isSendToAll = value; }
        }

        private int _headBoxId;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headBoxId
        {
            get { return _headBoxId; }
            set { _headBoxId = value; }
        }

        private int _id;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _commander;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"commander", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commander
        {
            get { return _commander; }
            set { _commander = value; }
        }

        private CommonArmyRed _red = null;
        /// <summary>
        /// Nested message held by reference. Null is the default and nothing is written for it; an
        /// absent field leaves it null after reading, so code using it must check first. When
        /// present it is written length-prefixed, and reading into an instance whose red is already
        /// set merges into that object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"red", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonArmyRed red
        {
            get { return _red; }
            set { _red = value; }
        }

        private CHAT_ARMY_TYPE _armyType;
        /// <summary>
        /// JOIN is the value omitted on write; the field starts at the enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"armyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(CHAT_ARMY_TYPE.JOIN)]
        public CHAT_ARMY_TYPE armyType
        {
            get { return _armyType; }
            set { _armyType = value; }
        }

        private int _vipLevel;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }

        private int _chatBoxId;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"chatBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chatBoxId
        {
            get { return _chatBoxId; }
            set { _chatBoxId = value; }
        }

        private CommonArmyRequest _armyRequest = null;
        /// <summary>
        /// Same nullable, length-prefixed handling as red: absent on the wire means null after
        /// reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"armyRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonArmyRequest armyRequest
        {
            get { return _armyRequest; }
            set { _armyRequest = value; }
        }

        private BLUE_VIP_TYPE _blueVipType;
        /// <summary>
        /// Same enum and default as BattleRecordUser.blueVipType, but under tag 20 instead of 12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
        public BLUE_VIP_TYPE blueVipType
        {
            get { return _blueVipType; }
            set { _blueVipType = value; }
        }

        private int _blueVipLevel;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blueVipLevel
        {
            get { return _blueVipLevel; }
            set { _blueVipLevel = value; }
        }

        private bool _isBlueYearVip;
        /// <summary>
        /// false equals the default and is not written; only true adds bytes to the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBlueYearVip
        {
            get { return _isBlueYearVip; }
            set { _isBlueYearVip = value; }
        }

        private ChatTeamApply _teamApply = null;
        /// <summary>
        /// Same ChatTeamApply type that ChatSendRequest carries under tag 6; here it is tag 23. A
        /// null value is not written and reads back as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"teamApply", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatTeamApply teamApply
        {
            get { return _teamApply; }
            set { _teamApply = value; }
        }

        /// <summary>
        /// Keeps fields with unrecognized tags so they are written back out if this ChatInfo is
        /// reserialized.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Embedded by both ChatInfo and ChatSendRequest; without reference tracking, assigning one
    /// instance to both writes its fields separately into each message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatTeamApply")]
    public class ChatTeamApply : global::ProtoBuf.IExtensible
    {
        private long _teamId;
        /// <summary>
        /// A signed varint on the wire; zero is omitted, so a zero teamId and an absent teamApply
        /// field inside a present teamApply both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }

        private BATTLE_TYPE _battleType;
        /// <summary>
        /// ALL is the value skipped when writing; any other value goes out as its underlying
        /// integer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
        public BATTLE_TYPE battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }

        private TEAM_TYPE _teamType;
        /// <summary>
        /// NORMAL__ is the omitted default; the field starts at the enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
        public TEAM_TYPE teamType
        {
            get { return _teamType; }
            set { _teamType = value; }
        }

        private bool _isBanPick;
        /// <summary>
        /// Only true is written; false and absent both read as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isBanPick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBanPick
        {
            get { return _isBanPick; }
            set { _isBanPick = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
    
    /// <summary>
    /// Shares member names with ChatInfo but numbers its tags 1 to 6 on its own, so its bytes
    /// cannot be parsed as a ChatInfo with matching results.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatSendRequest")]
    public class ChatSendRequest : global::ProtoBuf.IExtensible
    {
        private CHAT_Type _chatType;
        /// <summary>
        /// WORLD is the value omitted when writing; the field starts at the enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(CHAT_Type.WORLD)]
        public CHAT_Type chatType
        {
            get { return _chatType; }
            set { _chatType = value; }
        }

        private string _text = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        private string _privateUid = string.Empty;
        /// <summary>
        /// Empty by default and then not written, so a reader cannot tell an empty target uid from
        /// one never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"privateUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string privateUid
        {
            get { return _privateUid; }
            set { _privateUid = value; }
        }

        private HORN_Type _hornType;
        /// <summary>
        /// Tag 4 here and tag 9 in ChatInfo, so this value has to be copied across explicitly by
        /// whatever code builds one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hornType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(HORN_Type.NORMAL)]
        public HORN_Type hornType
        {
            get { return _hornType; }
            set { _hornType = value; }
        }

        private bool _isSendToAll;
        /// <summary>
        /// Only true is written; the flag sits under tag 5, unlike tag 11 in ChatInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isSendToAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isSendToAll
        {
            get { return _isSendToAll; }
            set { _isSendToAll = value; }
        }

        private ChatTeamApply _teamApply = null;
        /// <summary>
        /// Optional nested message; null leaves tag 6 off the wire and reads back as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"teamApply", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatTeamApply teamApply
        {
            get { return _teamApply; }
            set { _teamApply = value; }
        }

        /// <summary>
        /// Same extension hook as the other contracts, preserving unknown fields of this request.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
