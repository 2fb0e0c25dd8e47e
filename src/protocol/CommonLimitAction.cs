/*
 * Defines protobuf-net message contracts for a limit-action list reply. LimitActionListResponse
 * carries repeated lists of actions, conditions, box slots and boxes, a selected id, three flags
 * and an optional nested CommonLinkage, while CommonActionBoxSlot describes one slot by id, index
 * and an integer open value. Each property is bound to a fixed field number that protobuf-net
 * reads and writes, and those numbers, not the property names, identify fields on the wire. Every
 * class also keeps an extension object, so fields it does not declare survive a read followed by a
 * re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitActionListResponse")]
    public class LimitActionListResponse : global::ProtoBuf.IExtensible
    {
        public LimitActionListResponse() {}
        /// <summary>
        /// Read-only list behind a getter-only property, so it is never null. protobuf-net adds
        /// decoded elements to this existing instance instead of assigning a new list. An empty
        /// list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonLimitAction> _limitActionList = new global::System.Collections.Generic.List<CommonLimitAction>();
        [global::ProtoBuf.ProtoMember(1, Name=@"limitActionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonLimitAction> limitActionList
        {
            get { return _limitActionList; }
        }
  
        /// <summary>
        /// Optional int encoded as a two's-complement varint. Because IsRequired is false and the
        /// DefaultValue is 0, a value of 0 is not written, and an absent field reads back as 0. A
        /// negative value takes ten bytes on the wire.
        /// </summary>
        private int _selectedId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selectedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int selectedId
        {
            get { return _selectedId; }
            set { _selectedId = value; }
        }
        /// <summary>
        /// Same read-only list pattern as limitActionList, stored under field number 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonActionCondition> _actionConditionList = new global::System.Collections.Generic.List<CommonActionCondition>();
        [global::ProtoBuf.ProtoMember(3, Name=@"actionConditionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonActionCondition> actionConditionList
        {
            get { return _actionConditionList; }
        }
  
        /// <summary>
        /// Slot list at field 4, kept apart from the box list at field 5. Any pairing between the
        /// two lists is left to the code that reads them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonActionBoxSlot> _commonActionBoxSlot = new global::System.Collections.Generic.List<CommonActionBoxSlot>();
        [global::ProtoBuf.ProtoMember(4, Name=@"commonActionBoxSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonActionBoxSlot> commonActionBoxSlot
        {
            get { return _commonActionBoxSlot; }
        }
  
        private readonly global::System.Collections.Generic.List<CommonActionBox> _commonActionBox = new global::System.Collections.Generic.List<CommonActionBox>();
        [global::ProtoBuf.ProtoMember(5, Name=@"commonActionBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonActionBox> commonActionBox
        {
            get { return _commonActionBox; }
        }

        /// <summary>
        /// Nested message that stays null unless it is set or present in the input. protobuf-net
        /// writes nothing for null, so readers must check for null before using its fields.
        /// </summary>
        private CommonLinkage _commonLinkage = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"commonLinkage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(CommonLinkage))]
        public CommonLinkage commonLinkage
        {
            get { return _commonLinkage; }
            set { _commonLinkage = value; }
        }

        /// <summary>
        /// Like the int fields, these flags are omitted when false because false matches their
        /// DefaultValue, so false and absent decode the same.
        /// </summary>
        private bool _isLinkage = default(bool);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isLinkage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isLinkage
        {
            get { return _isLinkage; }
            set { _isLinkage = value; }
        }

        private bool _isFreeOrder = default(bool);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isFreeOrder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isFreeOrder
        {
            get { return _isFreeOrder; }
            set { _isFreeOrder = value; }
        }

        /// <summary>
        /// Holds fields whose numbers are not declared in this class. GetExtensionObject passes it
        /// by ref, so it is created and stored on first demand when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Nested message carried in field 6 of LimitActionListResponse. Its own field numbers 1–5 are
    /// independent of the outer message's numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonLinkage")]
    public class CommonLinkage : global::ProtoBuf.IExtensible
    {
        public CommonLinkage() {}
        private bool _isBind = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isBind", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isBind
        {
            get { return _isBind; }
            set { _isBind = value; }
        }
        /// <summary>
        /// Strings start as empty rather than null. With a DefaultValue of an empty string, an
        /// empty value is not serialized, so empty and absent decode alike.
        /// </summary>
        private string _pUid = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string pUid
        {
            get { return _pUid; }
            set { _pUid = value; }
        }
        private string _pName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string pName
        {
            get { return _pName; }
            set { _pName = value; }
        }
        private int _code = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// 64-bit counterpart of the int fields: it uses a two's-complement varint and is omitted
        /// on write when 0.
        /// </summary>
        private long _codeUnix = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"codeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long codeUnix
        {
            get { return _codeUnix; }
            set { _codeUnix = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Slot record with three int fields, each left out of the output when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonActionBoxSlot")]
    public class CommonActionBoxSlot : global::ProtoBuf.IExtensible
    {
        public CommonActionBoxSlot() {}
        
        private int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private int _Index = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        /// <summary>
        /// Stored as an int rather than a bool, so any integer value passes through unchanged. Only
        /// 0, the default, is skipped on write.
        /// </summary>
        private int _IsOpen = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int IsOpen
        {
            get { return _IsOpen; }
            set { _IsOpen = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
