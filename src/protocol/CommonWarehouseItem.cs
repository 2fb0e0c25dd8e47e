/*
 * Shared protobuf-net message for one warehouse entry: an int id, an ARMY_WAREHOUSE_FROM_TYPE
 * source kind, source uid and name strings, a second int id, and a long. It appears nested in the
 * donate response and repeated in the list response.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonWarehouseItem")]
    public partial class CommonWarehouseItem : global::ProtoBuf.IExtensible
    {
        public CommonWarehouseItem() {}
        
        private int _id = default(int);
        /// <summary>
        /// id in field 1 is a separate value from warehouseItemId in field 5; each is left out when
        /// it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private ARMY_WAREHOUSE_FROM_TYPE _fromType = ARMY_WAREHOUSE_FROM_TYPE.FROM_PLAYER;
        /// <summary>
        /// The default is FROM_PLAYER, and the initializer and DefaultValue must stay equal.
        /// FROM_PLAYER is never written, so a missing field 2 reads back as FROM_PLAYER; if the two
        /// defaults differed, an absent field would decode to a different source.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"fromType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ARMY_WAREHOUSE_FROM_TYPE.FROM_PLAYER)]
        public ARMY_WAREHOUSE_FROM_TYPE fromType
        {
            get { return _fromType; }
            set { _fromType = value; }
        }
        private string _fromUid = "";
        /// <summary>
        /// fromUid and fromName are strings in fields 3 and 4, with keys 1A and 22; each is skipped
        /// while it equals its "" initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fromUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string fromUid
        {
            get { return _fromUid; }
            set { _fromUid = value; }
        }
        private string _fromName = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fromName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string fromName
        {
            get { return _fromName; }
            set { _fromName = value; }
        }
        private int _warehouseItemId = default(int);
        /// <summary>
        /// Field 5 with the varint wire type has key 28.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"warehouseItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int warehouseItemId
        {
            get { return _warehouseItemId; }
            set { _warehouseItemId = value; }
        }
        private long _createUnix = default(long);
        /// <summary>
        /// createUnix is a long in field 6 with key 30, written as a varint only when it is
        /// nonzero.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"createUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long createUnix
        {
            get { return _createUnix; }
            set { _createUnix = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
