/*
 * Defines protobuf-net message contracts for an event feature. Requests carry a FEATURE_TIME_KEY
 * along with draw, task-claim, notice-log or emoticon-purchase parameters. Responses return task
 * lists, special values and groups, draw results, notice-log entries and a CommonUpdate. Each
 * property is bound to a numbered wire tag, and scalar properties whose value equals their
 * declared default are left out of the stream. Repeated fields are exposed as get-only lists that
 * the serializer fills by adding to them. Every class implements IExtensible, so tags it does not
 * declare are kept per instance and written back when the object is serialized again.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDrawRequest")]
    public partial class EventDrawRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this parameterless constructor to create the instance before reading
        /// fields into it, so every field starts at its initializer and keeps that value when its
        /// tag is absent from the stream.
        /// </summary>
        public EventDrawRequest() {}
        
        /// <summary>
        /// The initializer matches the DefaultValue attribute below. A request left at
        /// FEATURE_TIME_NONE therefore writes no bytes for tag 1, and a reader that finds no tag 1
        /// ends up with FEATURE_TIME_NONE again.
        /// </summary>
        private FEATURE_TIME_KEY _featureTimeKey = FEATURE_TIME_KEY.FEATURE_TIME_NONE;
        /// <summary>
        /// With TwosComplement the enum's underlying integer is written as a plain varint. A
        /// negative enum value would take ten bytes on the wire instead of one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"featureTimeKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FEATURE_TIME_KEY.FEATURE_TIME_NONE)]
        public FEATURE_TIME_KEY featureTimeKey
        {
            get { return _featureTimeKey; }
            set { _featureTimeKey = value; }
        }
        /// <summary>
        /// The field starts false, which equals its DefaultValue, so multi is written under tag 2
        /// only when it is true.
        /// </summary>
        private bool _multi = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"multi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool multi
        {
            get { return _multi; }
            set { _multi = value; }
        }
        /// <summary>
        /// A pos of 0 equals the default and is not serialized. The receiver cannot tell an
        /// explicit 0 from a request that never set the field.
        /// </summary>
        private int _pos = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// dropType follows the same omit-when-zero rule under tag 4. Its integer is passed through
        /// as is, with no range check in this class.
        /// </summary>
        private int _dropType = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dropType
        {
            get { return _dropType; }
            set { _dropType = value; }
        }
        /// <summary>
        /// This stays null until protobuf-net has unknown fields to keep. It then holds any tags
        /// this class does not declare, so they survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This explicit interface member passes the field by ref to Extensible.GetExtensionObject.
        /// That call creates the store only when createIfMissing is true; otherwise it returns
        /// whatever is already there, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDataInfoResponse")]
    public partial class EventDataInfoResponse : global::ProtoBuf.IExtensible
    {
        public EventDataInfoResponse() {}
        
        /// <summary>
        /// The list is readonly and its property has no setter, so deserialization adds decoded
        /// elements to this same instance. Merging a second message into an existing object appends
        /// to the list and keeps duplicates rather than replacing the earlier elements.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonEventTask> _list = new global::System.Collections.Generic.List<CommonEventTask>();
        /// <summary>
        /// The member is not marked packed, so each CommonEventTask is written as its own
        /// length-prefixed tag-1 entry. An empty list writes nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonEventTask> list
        {
            get { return _list; }
        }
  
        /// <summary>
        /// specialValue is a single int at tag 2 and is omitted when it is 0. The same name appears
        /// in EventDrawResponse and CommonSpecialGroup, but each class gives it its own tag.
        /// </summary>
        private int _specialValue = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"specialValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialValue
        {
            get { return _specialValue; }
            set { _specialValue = value; }
        }
        /// <summary>
        /// Tag 3 holds nested CommonItem messages, one entry per element, appended in wire order
        /// when read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonItem> _commonItemList = new global::System.Collections.Generic.List<CommonItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"commonItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonItem> commonItemList
        {
            get { return _commonItemList; }
        }
  
        /// <summary>
        /// Without packing, each int is written as its own tag-4 key followed by a varint. For
        /// example, three ids 5, 7 and 9 cost two bytes each, six bytes in total.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _gotIdList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"gotIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> gotIdList
        {
            get { return _gotIdList; }
        }
  
        /// <summary>
        /// gotPosList is a separate list from gotIdList. Nothing in this class keeps their lengths
        /// equal or ties element i of one to element i of the other; any such pairing is up to the
        /// code that fills them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _gotPosList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"gotPosList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> gotPosList
        {
            get { return _gotPosList; }
        }
  
        /// <summary>
        /// Each CommonSpecialGroup is written as a length-prefixed sub-message under tag 6. Group
        /// entries therefore carry their own specialValue and got lists alongside the top-level
        /// ones above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpecialGroup> _specialGroupList = new global::System.Collections.Generic.List<CommonSpecialGroup>();
        [global::ProtoBuf.ProtoMember(6, Name=@"specialGroupList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpecialGroup> specialGroupList
        {
            get { return _specialGroupList; }
        }
  
        /// <summary>
        /// In this response featureTimeKey uses tag 7, while the requests in this file put it at
        /// tag 1. Tag numbers are scoped to each message, so renumbering one class does not affect
        /// the others but does break older readers of that class.
        /// </summary>
        private FEATURE_TIME_KEY _featureTimeKey = FEATURE_TIME_KEY.FEATURE_TIME_NONE;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"featureTimeKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FEATURE_TIME_KEY.FEATURE_TIME_NONE)]
        public FEATURE_TIME_KEY featureTimeKey
        {
            get { return _featureTimeKey; }
            set { _featureTimeKey = value; }
        }
        /// <summary>
        /// This holds any fields this response does not declare, such as tags added by a newer
        /// sender, until the object is written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonSpecialGroup")]
    public partial class CommonSpecialGroup : global::ProtoBuf.IExtensible
    {
        public CommonSpecialGroup() {}
        
        /// <summary>
        /// specialGroup sits at tag 1 and is omitted when 0. This class repeats the value and list
        /// shapes of EventDataInfoResponse, but at tags 2, 3 and 4 instead of 2, 4 and 5, so bytes
        /// of one message cannot be read as the other.
        /// </summary>
        private int _specialGroup = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"specialGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialGroup
        {
            get { return _specialGroup; }
            set { _specialGroup = value; }
        }
        private int _specialValue = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"specialValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialValue
        {
            get { return _specialValue; }
            set { _specialValue = value; }
        }
        /// <summary>
        /// gotIdList uses the same unpacked int encoding as the top-level gotIdList but sits at tag
        /// 3 here. It is filled by adding to the existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _gotIdList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"gotIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> gotIdList
        {
            get { return _gotIdList; }
        }
  
        /// <summary>
        /// gotPosList is tag 4 in this class, and its length is not checked against gotIdList.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _gotPosList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"gotPosList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> gotPosList
        {
            get { return _gotPosList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDrawResponse")]
    public partial class EventDrawResponse : global::ProtoBuf.IExtensible
    {
        public EventDrawResponse() {}
        
        /// <summary>
        /// A reference-typed member starts null, and DefaultValue(default(CommonUpdate)) is also
        /// null. When it is unset no tag 1 is written and a reader leaves it null, so consumers
        /// must check for null before using it.
        /// </summary>
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CommonUpdate))]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        /// <summary>
        /// specialValue is tag 2 in this response and is written only when it is non-zero.
        /// </summary>
        private int _specialValue = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"specialValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialValue
        {
            get { return _specialValue; }
            set { _specialValue = value; }
        }
        /// <summary>
        /// crit is a plain int at tag 3. A value of 0 is indistinguishable on the wire from the
        /// field never having been set.
        /// </summary>
        private int _crit = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int crit
        {
            get { return _crit; }
            set { _crit = value; }
        }
        /// <summary>
        /// drawId at tag 4 follows the same omit-at-zero rule. A negative id would still encode,
        /// using a ten-byte varint.
        /// </summary>
        private int _drawId = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"drawId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int drawId
        {
            get { return _drawId; }
            set { _drawId = value; }
        }
        /// <summary>
        /// isBigCrit is a bool at tag 5 and is sent only when true. The same property name appears
        /// at tag 6 in CommonEventNoticeLog.
        /// </summary>
        private bool _isBigCrit = default(bool);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isBigCrit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBigCrit
        {
            get { return _isBigCrit; }
            set { _isBigCrit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventTaskTakeRequest")]
    public partial class EventTaskTakeRequest : global::ProtoBuf.IExtensible
    {
        public EventTaskTakeRequest() {}
        
        /// <summary>
        /// As in EventDrawRequest, featureTimeKey is tag 1 and is omitted while it is
        /// FEATURE_TIME_NONE.
        /// </summary>
        private FEATURE_TIME_KEY _featureTimeKey = FEATURE_TIME_KEY.FEATURE_TIME_NONE;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"featureTimeKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FEATURE_TIME_KEY.FEATURE_TIME_NONE)]
        public FEATURE_TIME_KEY featureTimeKey
        {
            get { return _featureTimeKey; }
            set { _featureTimeKey = value; }
        }
        /// <summary>
        /// taskId is tag 2 and is written only when non-zero.
        /// </summary>
        private int _taskId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        /// <summary>
        /// The Name attribute keeps the capitalised SelectGiftId as the contract's field name. On
        /// the binary wire only tag 3 identifies the field.
        /// </summary>
        private int _SelectGiftId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SelectGiftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SelectGiftId
        {
            get { return _SelectGiftId; }
            set { _SelectGiftId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventTaskTakeResponse")]
    public partial class EventTaskTakeResponse : global::ProtoBuf.IExtensible
    {
        public EventTaskTakeResponse() {}
        
        /// <summary>
        /// The only payload of this response is this optional CommonUpdate under tag 1, which can
        /// arrive null.
        /// </summary>
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CommonUpdate))]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonEventNoticeLog")]
    public partial class CommonEventNoticeLog : global::ProtoBuf.IExtensible
    {
        public CommonEventNoticeLog() {}
        
        /// <summary>
        /// Strings start empty, matching DefaultValue(""). An unchanged uid is left out of the
        /// stream and a reader gets the initializer value back.
        /// </summary>
        private string _uid = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// name follows the same rule at tag 2. Its text is passed through with no length or
        /// content check here.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// itemType starts at ITEM_TYPE.NONE, which equals its DefaultValue, so that member is
        /// omitted at tag 3. Any other member is written as its integer varint.
        /// </summary>
        private ITEM_TYPE _itemType = ITEM_TYPE.NONE;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
        public ITEM_TYPE itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        /// <summary>
        /// itemId at tag 4 is paired with itemType within one log entry. This class does not
        /// validate the pair.
        /// </summary>
        private int _itemId = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// itemNum at tag 5 is an int, so it is omitted when 0. A negative count still encodes as a
        /// ten-byte varint.
        /// </summary>
        private int _itemNum = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemNum
        {
            get { return _itemNum; }
            set { _itemNum = value; }
        }
        private bool _isBigCrit = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isBigCrit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBigCrit
        {
            get { return _isBigCrit; }
            set { _isBigCrit = value; }
        }
        /// <summary>
        /// eventTaskId at tag 7 is the last declared member. Tags above 7 sent by a peer land in
        /// extensionObject instead of being lost.
        /// </summary>
        private int _eventTaskId = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"eventTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int eventTaskId
        {
            get { return _eventTaskId; }
            set { _eventTaskId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventNoticeLogRequest")]
    public partial class EventNoticeLogRequest : global::ProtoBuf.IExtensible
    {
        public EventNoticeLogRequest() {}
        
        /// <summary>
        /// featureTimeKey is this request's only member, at tag 1. A request left at
        /// FEATURE_TIME_NONE therefore serializes to zero bytes.
        /// </summary>
        private FEATURE_TIME_KEY _featureTimeKey = FEATURE_TIME_KEY.FEATURE_TIME_NONE;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"featureTimeKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FEATURE_TIME_KEY.FEATURE_TIME_NONE)]
        public FEATURE_TIME_KEY featureTimeKey
        {
            get { return _featureTimeKey; }
            set { _featureTimeKey = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventNoticeLogResponse")]
    public partial class EventNoticeLogResponse : global::ProtoBuf.IExtensible
    {
        public EventNoticeLogResponse() {}
        
        /// <summary>
        /// Log entries are appended in wire order, each as a separate tag-1 sub-message. No sorting
        /// or de-duplication happens in this class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonEventNoticeLog> _list = new global::System.Collections.Generic.List<CommonEventNoticeLog>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonEventNoticeLog> list
        {
            get { return _list; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonChemMi")]
    public partial class CommonChemMi : global::ProtoBuf.IExtensible
    {
        public CommonChemMi() {}
        
        /// <summary>
        /// isGiftAward is tag 1 and isAuthPass is tag 2. Both are sent only when true, so a message
        /// with both false is empty on the wire.
        /// </summary>
        private bool _isGiftAward = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isGiftAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isGiftAward
        {
            get { return _isGiftAward; }
            set { _isGiftAward = value; }
        }
        private bool _isAuthPass = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isAuthPass", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isAuthPass
        {
            get { return _isAuthPass; }
            set { _isAuthPass = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChenMiGiftAwardResponse")]
    public partial class ChenMiGiftAwardResponse : global::ProtoBuf.IExtensible
    {
        public ChenMiGiftAwardResponse() {}
        
        /// <summary>
        /// The only payload of this response is this CommonUpdate at tag 1, which is null when the
        /// sender sets none.
        /// </summary>
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CommonUpdate))]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmoticonBuyRequest")]
    public partial class EmoticonBuyRequest : global::ProtoBuf.IExtensible
    {
        public EmoticonBuyRequest() {}
        
        /// <summary>
        /// EmoticonId is tag 1 and UnlockPos is tag 2. Both are ints that are left out when 0, so a
        /// receiver cannot tell an explicit 0 from an unset field.
        /// </summary>
        private int _EmoticonId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EmoticonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int EmoticonId
        {
            get { return _EmoticonId; }
            set { _EmoticonId = value; }
        }
        private int _UnlockPos = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UnlockPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int UnlockPos
        {
            get { return _UnlockPos; }
            set { _UnlockPos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmoticonBuyResponse")]
    public partial class EmoticonBuyResponse : global::ProtoBuf.IExtensible
    {
        public EmoticonBuyResponse() {}
        
        /// <summary>
        /// This response carries the same single optional CommonUpdate at tag 1 as the other
        /// responses in this file.
        /// </summary>
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CommonUpdate))]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventNoviceInfoResponse")]
    public partial class EventNoviceInfoResponse : global::ProtoBuf.IExtensible
    {
        public EventNoviceInfoResponse() {}
        
        /// <summary>
        /// The task list reuses CommonEventTask, as EventDataInfoResponse does, with the same
        /// append-on-read behaviour at tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonEventTask> _list = new global::System.Collections.Generic.List<CommonEventTask>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonEventTask> list
        {
            get { return _list; }
        }

        /// <summary>
        /// eventNoviceActiveDay is a single int at tag 2 and is omitted when 0. Its value is not
        /// range-checked in this class.
        /// </summary>
        private int _eventNoviceActiveDay = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventNoviceActiveDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int eventNoviceActiveDay
        {
            get { return _eventNoviceActiveDay; }
            set { _eventNoviceActiveDay = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
 
}

#pragma warning restore CS1591, CS0612, CS3021
