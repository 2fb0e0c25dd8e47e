/*
 * Response describing a draw: an ITEM_TYPE, an item id and count, a float, a repeated
 * CommonSpringDrawLog list and a long, all read and written by protobuf-net. Scalars are left out
 * on write while they equal their initializers, and the list is filled in place on read.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SpringDrawInfoResponse")]
    public partial class SpringDrawInfoResponse : global::ProtoBuf.IExtensible
    {
        public SpringDrawInfoResponse() {}

        private ITEM_TYPE _itemType = ITEM_TYPE.NONE;
        /// <summary>
        /// ITEM_TYPE.NONE is the default, so NONE is not written, and an absent field 1 reads as
        /// NONE.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
        public ITEM_TYPE itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private int _itemId = default(int);
        /// <summary>
        /// Here itemId and itemNum are fields 2 and 3, not 4 and 5 as in the log message, so the
        /// field numbers do not line up between the two types.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _itemNum = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemNum
        {
            get { return _itemNum; }
            set { _itemNum = value; }
        }
        private float _probability = default(float);
        /// <summary>
        /// FixedSize writes the float as four little-endian bytes under key 25, whatever its value;
        /// 0 is left out because it matches the DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float probability
        {
            get { return _probability; }
            set { _probability = value; }
        }
        private readonly global::System.Collections.Generic.List<CommonSpringDrawLog> _logs = new global::System.Collections.Generic.List<CommonSpringDrawLog>();
        /// <summary>
        /// Each log entry is a separate length-prefixed field 5 element with key 2A. An empty list
        /// writes nothing, and reading into a reused instance appends to its existing entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpringDrawLog> logs
        {
            get { return _logs; }
        }
        private long _nextFreshTime = default(long);
        /// <summary>
        /// A long varint under key 30, skipped when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nextFreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long nextFreshTime
        {
            get { return _nextFreshTime; }
            set { _nextFreshTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
