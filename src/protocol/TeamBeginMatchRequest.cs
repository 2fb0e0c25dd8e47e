/*
 * Request with two optional int fields, plunderArmyId and plunderDifficulty, serialized by
 * protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamBeginMatchRequest")]
    public partial class TeamBeginMatchRequest : global::ProtoBuf.IExtensible
    {
        public TeamBeginMatchRequest() {}
        
        private int _plunderArmyId = default(int);
        /// <summary>
        /// Field 1 varint; 0 is left out, so a receiver cannot tell 0 from a missing id.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"plunderArmyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int plunderArmyId
        {
            get { return _plunderArmyId; }
            set { _plunderArmyId = value; }
        }
        private int _plunderDifficulty = default(int);
        /// <summary>
        /// Field 2 varint: a difficulty of 3 encodes as 10 03. Any int, including a negative one,
        /// passes through with no check here, and a negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"plunderDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int plunderDifficulty
        {
            get { return _plunderDifficulty; }
            set { _plunderDifficulty = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
