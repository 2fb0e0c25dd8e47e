/*
 * Defines a response of three optional int fields for protobuf-net. Each is left out when zero and
 * read back as zero when absent, because the initializers and DefaultValue attributes agree.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmySignInResponse")]
    public partial class ArmySignInResponse : global::ProtoBuf.IExtensible
    {
        public ArmySignInResponse() {}
        
        private int _rank = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint: rank 5 becomes 08 05, while a negative
        /// rank takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _allDevoteValue = default(int);
        /// <summary>
        /// The numbers 2 and 3, not the property names, identify these values on the wire. Renaming
        /// a property leaves the format unchanged, but renumbering it breaks agreement with the
        /// peer.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"allDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int allDevoteValue
        {
            get { return _allDevoteValue; }
            set { _allDevoteValue = value; }
        }
        private int _weekDevoteValue = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"weekDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weekDevoteValue
        {
            get { return _weekDevoteValue; }
            set { _weekDevoteValue = value; }
        }
        /// <summary>
        /// Keeps fields with unknown numbers that were seen while reading, so they are written back
        /// out. Extensible.GetExtensionObject creates the store only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
