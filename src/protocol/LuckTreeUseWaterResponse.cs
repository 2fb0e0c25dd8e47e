/*
 * Response combining an int treeDegree with an optional CommonUpdate submessage, serialized by
 * protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LuckTreeUseWaterResponse")]
    public partial class LuckTreeUseWaterResponse : global::ProtoBuf.IExtensible
    {
        public LuckTreeUseWaterResponse() {}
        
        private int _treeDegree = default(int);
        /// <summary>
        /// Field 1 varint, left out when 0, with the same numbering as in the sign-in response.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"treeDegree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int treeDegree
        {
            get { return _treeDegree; }
            set { _treeDegree = value; }
        }
        private CommonUpdate _commonUpdate = null;
        /// <summary>
        /// Field 2 submessage under key 12; it is null when not sent, so check it before applying
        /// the update.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
