/*
 * Response carrying one optional int, treeDegree, in field 1 for protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LuckTreeSignInResponse")]
    public partial class LuckTreeSignInResponse : global::ProtoBuf.IExtensible
    {
        public LuckTreeSignInResponse() {}
        
        private int _treeDegree = default(int);
        /// <summary>
        /// A treeDegree of 0 is never written, so an empty message decodes to 0; a value of 5
        /// becomes 08 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"treeDegree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int treeDegree
        {
            get { return _treeDegree; }
            set { _treeDegree = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
