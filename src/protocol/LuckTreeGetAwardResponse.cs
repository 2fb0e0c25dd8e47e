/*
 * Response holding one optional CommonUpdate submessage in field 1, serialized by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LuckTreeGetAwardResponse")]
    public partial class LuckTreeGetAwardResponse : global::ProtoBuf.IExtensible
    {
        public LuckTreeGetAwardResponse() {}
        
        private CommonUpdate _commonUpdate = null;
        /// <summary>
        /// Left null when field 1 is absent, so callers reading the award result need a null check
        /// before using it; a null value writes nothing.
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
