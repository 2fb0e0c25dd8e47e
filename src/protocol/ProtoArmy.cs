/*
 * Declares plain data carriers that protobuf-net turns into protocol buffer messages for army
 * requests and responses; they hold values and no logic. A caller sets properties, and the
 * serializer reads the ProtoContract and ProtoMember attributes to write each member as a numbered
 * field, skipping scalar members that equal their DefaultValue. Reading builds an object and fills
 * the members whose field numbers match. CommonDevoteRewardState and CommonDevoteNum appear as
 * repeated entries inside ArmyDevoteInfoResponse. Every class keeps an extension slot, so fields
 * not declared here survive a read and a later re-write.
 */
using System;
using System.ComponentModel;
namespace protocol
{
    /// <summary>
    /// The Name given to ProtoContract is used by schema tooling, but the wire bytes carry only
    /// field numbers. Renaming the class or this Name therefore leaves the encoding unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyJoinRequest")]
    public class ArmyJoinRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0, which matches the DefaultValue below, so a request whose armyId is never
        /// set writes no bytes at all.
        /// </summary>
        private int _armyId;
        /// <summary>
        /// Field 1 is written as a varint. For example, armyId = 300 becomes key 0x08 (field 1
        /// shifted left by 3, wire type 0) followed by 0xAC 0x02. With TwosComplement a negative
        /// value is not zigzag-encoded and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int armyId
        {
            get { return _armyId; }
            set { _armyId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this to park fields it reads but cannot map to a member.
        /// Extensible.GetExtensionObject creates the store in extensionObject on first use when
        /// createIfMissing is true; otherwise it returns whatever is held, which may be null.
        /// Because the store is kept, serializing the object again passes unknown fields on instead
        /// of dropping them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyKickRequest")]
    public class ArmyKickRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Initialised to the empty string, so reading a message that lacks field 1 leaves kickUid
        /// as "" rather than null.
        /// </summary>
        private string _kickUid = string.Empty;
        /// <summary>
        /// Field 1 is length-delimited. For example, kickUid "ab" is written as 0x0A, a length byte
        /// 0x02, then the two UTF-8 bytes. An empty string equals the DefaultValue and is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"kickUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string kickUid
        {
            get { return _kickUid; }
            set { _kickUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Has the same single-int shape as ArmyJoinRequest. On the receiving side, a headBoxId of 0
    /// cannot be told apart from a field that was never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"HeadBoxChangeRequest")]
    public class HeadBoxChangeRequest : global::ProtoBuf.IExtensible
    {
        private int _headBoxId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headBoxId
        {
            get { return _headBoxId; }
            set { _headBoxId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Carries one search string. If searchName is empty, the serialized message is zero bytes
    /// long.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmySearchRequest")]
    public class ArmySearchRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as "", so a decoded request without field 1 still yields a usable, non-null
        /// string.
        /// </summary>
        private string _searchName = string.Empty;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"searchName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string searchName
        {
            get { return _searchName; }
            set { _searchName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// A response holding only a repeated list. If the list is empty, the encoded message is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmySearchResponse")]
    public class ArmySearchResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created with the object and exposed through a getter only. The serializer
        /// adds decoded entries to this same instance, so merging into an object that already holds
        /// entries appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonArmy> _armyList = new global::System.Collections.Generic.List<CommonArmy>();
        /// <summary>
        /// Has no IsRequired or DefaultValue. Each CommonArmy is written as its own
        /// length-delimited field 1 entry (key 0x0A), in list order. A reader gets an empty list,
        /// never null, when no entries arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"armyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonArmy> armyList
        {
            get { return _armyList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Two integer bounds sent as separate varint fields. Neither bound is checked against the
    /// other here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyListRequest")]
    public class ArmyListRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both bounds start at 0, which is also their DefaultValue, so an unset bound costs
        /// nothing on the wire.
        /// </summary>
        private int _start;
        private int _end;
        /// <summary>
        /// Field 1, key 0x08. With start = 0 and end = 20, only end is emitted: 0x10 0x14.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start
        {
            get { return _start; }
            set { _start = value; }
        }
        /// <summary>
        /// Field 2, key 0x10. A value of 0 is skipped, so the receiver sees 0 whether or not end
        /// was set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end
        {
            get { return _end; }
            set { _end = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyListResponse")]
    public class ArmyListResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and filled in place during decoding, like the list in
        /// ArmySearchResponse.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonArmy> _armyList = new global::System.Collections.Generic.List<CommonArmy>();
        /// <summary>
        /// This list uses field 5, so each entry's key is 0x2A (5 shifted left by 3, OR wire type
        /// 2). It shares a C# shape with ArmySearchResponse.armyList, but the bytes differ, so the
        /// peer's schema must also use 5 here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"armyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonArmy> armyList
        {
            get { return _armyList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyUserListResponse")]
    public class ArmyUserListResponse : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<CommonArmyUser> _armyUserList = new global::System.Collections.Generic.List<CommonArmyUser>();
        /// <summary>
        /// Also field 5 with key 0x2A per CommonArmyUser entry. The list is get-only and the
        /// serializer appends decoded entries into it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"armyUserList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonArmyUser> armyUserList
        {
            get { return _armyUserList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Carries one string field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRenameRequest")]
    public class ArmyRenameRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as "", so a missing field decodes to an empty name rather than null.
        /// </summary>
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRenameResponse")]
    public class ArmyRenameResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until set. Since null is its DefaultValue and nothing is written for it, a decoded
        /// response without field 4 leaves commonUpdate null, so callers need a null check.
        /// </summary>
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        /// <summary>
        /// Field 4 holds a nested message. It is written as key 0x22, then the byte length of the
        /// CommonUpdate encoding, then those bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyRankIdSetRequest")]
    public class ArmyRankIdSetRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0 and uses the name randId as the field name on the wire.
        /// </summary>
        private int _randId;
        /// <summary>
        /// Field 1 is a varint with key 0x08. The value 0 matches the DefaultValue and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"randId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int randId
        {
            get { return _randId; }
            set { _randId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Pairs a string with an int under field numbers 1 and 2. Either one may be absent on the wire
    /// when it holds its default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyCommanderSetRequest")]
    public class ArmyCommanderSetRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Initialised to "", so a decoded request never has a null setUid, even when field 1 was
        /// absent.
        /// </summary>
        private string _setUid = string.Empty;
        private int _commander;
        /// <summary>
        /// Field 1 is length-delimited with key 0x0A. For example, setUid "" with commander 3
        /// encodes to just 0x10 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"setUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string setUid
        {
            get { return _setUid; }
            set { _setUid = value; }
        }
        /// <summary>
        /// Field 2 is a varint with key 0x10. A commander of 0 is dropped and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"commander", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int commander
        {
            get { return _commander; }
            set { _commander = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Carries one string field. Its empty default is skipped during serialization.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyTransferRequest")]
    public class ArmyTransferRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as "", so the property reads non-null before and after decoding.
        /// </summary>
        private string _transferUid = string.Empty;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"transferUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string transferUid
        {
            get { return _transferUid; }
            set { _transferUid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Carries one string field. A notice of "" sends no field, so the receiver cannot tell an
    /// empty notice from one that was never set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyNoticeSetRequest")]
    public class ArmyNoticeSetRequest : global::ProtoBuf.IExtensible
    {
        private string _notice = string.Empty;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// A small entry type pairing an int with a bool. It is serialized as a nested message inside
    /// ArmyDevoteInfoResponse.rewardStateList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CommonDevoteRewardState")]
    public class CommonDevoteRewardState : global::ProtoBuf.IExtensible
    {
        private int _id;
        private bool _rewardState;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Field 2 is a varint. true is written as 0x10 0x01, while false equals the DefaultValue
        /// and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool rewardState
        {
            get { return _rewardState; }
            set { _rewardState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Pairs two ints. Entries appear in ArmyDevoteInfoResponse.numList, one nested message per
    /// entry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CommonDevoteNum")]
    public class CommonDevoteNum : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both ints start at 0. An entry with id 0 and num 0 serializes to an empty nested message
        /// (key, then length 0).
        /// </summary>
        private int _id;
        private int _num;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Mixes three scalars and two repeated lists under field numbers 1 to 5. protobuf-net writes
    /// members in ascending field-number order, not in the order they are declared here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyDevoteInfoResponse")]
    public class ArmyDevoteInfoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both lists are readonly and created eagerly, so the getters never return null and
        /// decoding appends into them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonDevoteRewardState> _rewardStateList = new global::System.Collections.Generic.List<CommonDevoteRewardState>();
        private readonly global::System.Collections.Generic.List<CommonDevoteNum> _numList = new global::System.Collections.Generic.List<CommonDevoteNum>();
        private int _weekDevoteValue;
        private int _armyWeekDevoteValue;
        private int _armyRank;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"weekDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int weekDevoteValue
        {
            get { return _weekDevoteValue; }
            set { _weekDevoteValue = value; }
        }
        /// <summary>
        /// Field 2 entries each start with key 0x12 and carry a length-prefixed
        /// CommonDevoteRewardState.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"rewardStateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonDevoteRewardState> rewardStateList
        {
            get { return _rewardStateList; }
        }
  
        /// <summary>
        /// Field 3 entries each start with key 0x1A. Duplicate ids in the list are kept as separate
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"numList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonDevoteNum> numList
        {
            get { return _numList; }
        }
  
        /// <summary>
        /// Field 4 is a varint with key 0x20. A value of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"armyWeekDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int armyWeekDevoteValue
        {
            get { return _armyWeekDevoteValue; }
            set { _armyWeekDevoteValue = value; }
        }
        /// <summary>
        /// Field 5 is a varint with key 0x28. Like the other int members, a negative value takes
        /// ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"armyRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int armyRank
        {
            get { return _armyRank; }
            set { _armyRank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Three scalar inputs. Any that hold 0 or false are left off the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyChatInfoListRequest")]
    public class ArmyChatInfoListRequest : global::ProtoBuf.IExtensible
    {
        private int _startId;
        private int _num;
        private bool _isChatTypeNormal;
        /// <summary>
        /// Field 1, key 0x08. For example, startId = 0, num = 20 and isChatTypeNormal = true encode
        /// to 0x10 0x14 0x18 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"startId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int startId
        {
            get { return _startId; }
            set { _startId = value; }
        }
        /// <summary>
        /// Field 2, key 0x10. This value is not bounded here.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// Field 3 is a varint bool. false and absent decode the same.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isChatTypeNormal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool isChatTypeNormal
        {
            get { return _isChatTypeNormal; }
            set { _isChatTypeNormal = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyChatInfoListResponse")]
    public class ArmyChatInfoListResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and filled in place during decoding. Field 1 entries each use key
        /// 0x0A.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChatInfo> _chatInfoList = new global::System.Collections.Generic.List<ChatInfo>();
        private int _freeCount;
        private long _requestUnix;
        private int _requestHelpNum;
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"chatInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChatInfo> chatInfoList
        {
            get { return _chatInfoList; }
        }
  
        /// <summary>
        /// Field 2, key 0x10, omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"freeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int freeCount
        {
            get { return _freeCount; }
            set { _freeCount = value; }
        }
        /// <summary>
        /// A 64-bit varint in field 3 with key 0x18. It can hold values beyond the int range, and a
        /// negative value still takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"requestUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long requestUnix
        {
            get { return _requestUnix; }
            set { _requestUnix = value; }
        }
        /// <summary>
        /// Field 4, key 0x20, omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"requestHelpNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int requestHelpNum
        {
            get { return _requestHelpNum; }
            set { _requestHelpNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Carries one int field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ArmyRedSendRequest")]
    public class ArmyRedSendRequest : global::ProtoBuf.IExtensible
    {
        private int _index;
        /// <summary>
        /// Field 1 is a varint with key 0x08. An index of 0 equals the DefaultValue, so a request
        /// with index 0 has an empty body and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
