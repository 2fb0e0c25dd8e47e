/*
 * Response wrapping a single optional CommonUpdate submessage for protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyWarehouseRetrieveResponse")]
    public partial class ArmyWarehouseRetrieveResponse : global::ProtoBuf.IExtensible
    {
        public ArmyWarehouseRetrieveResponse() {}
        
        private CommonUpdate _commonUpdate = null;
        /// <summary>
        /// Null unless the sender included field 1, in which case the reader builds a new
        /// CommonUpdate from the nested bytes; a null value here writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
