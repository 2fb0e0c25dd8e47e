/*
 * Request message with a single optional int id, serialized by protobuf-net as field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyWarehouseDonateRequest")]
    public partial class ArmyWarehouseDonateRequest : global::ProtoBuf.IExtensible
    {
        public ArmyWarehouseDonateRequest() {}
        
        private int _id = default(int);
        /// <summary>
        /// An id of 0 equals the DefaultValue and is not written at all, so the receiver cannot
        /// tell 0 from a missing field; id 300 encodes as 08 AC 02.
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
