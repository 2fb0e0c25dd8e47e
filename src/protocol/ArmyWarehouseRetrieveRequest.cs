/*
 * Request message with one optional int id in field 1, handled by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyWarehouseRetrieveRequest")]
    public partial class ArmyWarehouseRetrieveRequest : global::ProtoBuf.IExtensible
    {
        public ArmyWarehouseRetrieveRequest() {}
        
        private int _id = default(int);
        /// <summary>
        /// Same layout as the donate request: zero is left out on write and restored from the
        /// initializer on read, and a negative id costs ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
