/*
 * Response of four optional int fields, numbered 1 to 4, for protobuf-net. Each is a plain varint
 * that is left out on write when zero and read back as zero when absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LuckTreeInfoResponse")]
    public partial class LuckTreeInfoResponse : global::ProtoBuf.IExtensible
    {
        public LuckTreeInfoResponse() {}
        
        private int _todayUseTimes = default(int);
        /// <summary>
        /// ProtoMember is the short form of the ProtoMemberAttribute name used elsewhere. Both
        /// refer to the same attribute, so the encoding matches the other messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"todayUseTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int todayUseTimes
        {
            get { return _todayUseTimes; }
            set { _todayUseTimes = value; }
        }
        private int _treeDegree = default(int);
        /// <summary>
        /// A treeDegree of 300 encodes as key 10 followed by AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"treeDegree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int treeDegree
        {
            get { return _treeDegree; }
            set { _treeDegree = value; }
        }
        private int _signState = default(int);
        /// <summary>
        /// signState and awardState are plain ints with no enum type here, so any int value
        /// decodes. A value of 0 is never sent, and a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"signState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int signState
        {
            get { return _signState; }
            set { _signState = value; }
        }
        private int _awardState = default(int);
        /// <summary>
        /// Field 4 with the varint wire type has key 20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"awardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int awardState
        {
            get { return _awardState; }
            set { _awardState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
