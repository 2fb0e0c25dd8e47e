/*
 * Response carrying two optional nested messages, a CommonUpdate and a CommonWarehouseItem, each
 * written by protobuf-net as a length-prefixed submessage.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyWarehouseDonateResponse")]
    public partial class ArmyWarehouseDonateResponse : global::ProtoBuf.IExtensible
    {
        public ArmyWarehouseDonateResponse() {}
        
        /// <summary>
        /// Stays null when field 1 is absent from the input, so callers must check it before use.
        /// When set, it is written as key 0A, then a length, then its bytes.
        /// </summary>
        private CommonUpdate _commonUpdate = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        /// <summary>
        /// Field 2 uses key 12; a null value is skipped on write, which matches the null
        /// DefaultValue.
        /// </summary>
        private CommonWarehouseItem _commonWarehouseItem = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"commonWarehouseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonWarehouseItem commonWarehouseItem
        {
            get { return _commonWarehouseItem; }
            set { _commonWarehouseItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
