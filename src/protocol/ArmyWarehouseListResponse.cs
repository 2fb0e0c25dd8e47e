/*
 * Response pairing a repeated CommonWarehouseItem list with an optional int devote value,
 * serialized by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyWarehouseListResponse")]
    public partial class ArmyWarehouseListResponse : global::ProtoBuf.IExtensible
    {
        public ArmyWarehouseListResponse() {}
        
        /// <summary>
        /// The serializer fills this existing list, and each item becomes a separate field 1
        /// submessage, so three items produce three entries that each start with key 0A.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonWarehouseItem> _commonWarehouseItemList = new global::System.Collections.Generic.List<CommonWarehouseItem>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"commonWarehouseItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonWarehouseItem> commonWarehouseItemList
        {
            get { return _commonWarehouseItemList; }
        }

        private int _devote = default(int);
        /// <summary>
        /// Zero is not sent; devote 5 is written as 10 05, since field 2 with the varint wire type
        /// has key 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int devote
        {
            get { return _devote; }
            set { _devote = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
