/*
 * Response pairing an optional CommonLuckTreeRank for the caller with a repeated list of
 * CommonLuckTreeRank entries, serialized by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LuckTreeRankResponse")]
    public partial class LuckTreeRankResponse : global::ProtoBuf.IExtensible
    {
        public LuckTreeRankResponse() {}
        
        private CommonLuckTreeRank _myRank = null;
        /// <summary>
        /// Null when field 1 is absent, so the caller's own rank needs a null check before use.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonLuckTreeRank myRank
        {
            get { return _myRank; }
            set { _myRank = value; }
        }
        private readonly global::System.Collections.Generic.List<CommonLuckTreeRank> _List = new global::System.Collections.Generic.List<CommonLuckTreeRank>();
        /// <summary>
        /// The list uses field number 3, with no field 2 declared, so each entry is written under
        /// key 1A. Changing the number would stop the peer from matching these entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonLuckTreeRank> List
        {
            get { return _List; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
