/*
 * Request with two optional int fields, start and end, serialized by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LuckTreeRankRequest")]
    public partial class LuckTreeRankRequest : global::ProtoBuf.IExtensible
    {
        public LuckTreeRankRequest() {}
        
        private int _start = default(int);
        /// <summary>
        /// Because 0 is the default and is not written, a request with start 0 sends only the end
        /// field; start 1 with end 10 encodes as 08 01 10 0A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start
        {
            get { return _start; }
            set { _start = value; }
        }
        private int _end = default(int);
        /// <summary>
        /// Nothing here ties end to start, so any pair of ints, including an end below start,
        /// serializes unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end
        {
            get { return _end; }
            set { _end = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
