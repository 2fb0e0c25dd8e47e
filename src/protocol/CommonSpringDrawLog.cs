/*
 * Shared protobuf-net message for one draw-log entry: an int id, a string name, an ITEM_TYPE enum,
 * an item id and count, and a long. Every field is optional and is skipped on write while it
 * equals its initializer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonSpringDrawLog")]
    public partial class CommonSpringDrawLog : global::ProtoBuf.IExtensible
    {
        public CommonSpringDrawLog() {}
        
        private int _id = default(int);
        /// <summary>
        /// An id of 0 is not written, so on the receiving side it cannot be told apart from a
        /// missing field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name = "";
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private ITEM_TYPE _itemType = ITEM_TYPE.NONE;
        /// <summary>
        /// The enum goes over the wire as its underlying integer, in a varint under key 18.
        /// ITEM_TYPE.NONE matches the DefaultValue, so it is never written, and a reader with no
        /// field 3 gets NONE back.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
        public ITEM_TYPE itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private int _itemId = default(int);
        /// <summary>
        /// itemId and itemNum are independent ints in fields 4 and 5; for example, itemNum 2
        /// serializes as 28 02.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _itemNum = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemNum
        {
            get { return _itemNum; }
            set { _itemNum = value; }
        }
        private long _cTime = default(long);
        /// <summary>
        /// A long with TwosComplement is a plain varint of up to ten bytes: a value near two
        /// billion takes five bytes, and 0 is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"cTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long cTime
        {
            get { return _cTime; }
            set { _cTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
