/*
 * Response to a draw: an optional CommonUpdate, a float, a bool and an int item id, serialized by
 * protobuf-net with default values left off the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SpringDrawResponse")]
    public partial class SpringDrawResponse : global::ProtoBuf.IExtensible
    {
        public SpringDrawResponse() {}
        
        private CommonUpdate _commonUpdate = null;
        /// <summary>
        /// Null unless field 1 arrives, so check it before applying the update.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private float _probability = default(float);
        /// <summary>
        /// Field 2 is a fixed 32-bit float with key 15, followed by four bytes; 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"probability", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float probability
        {
            get { return _probability; }
            set { _probability = value; }
        }
        private bool _isGet = default(bool);
        /// <summary>
        /// An isGet of false is not written, and true encodes as 18 01, so a reader sees false for
        /// any message without field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isGet
        {
            get { return _isGet; }
            set { _isGet = value; }
        }
        private int _itemId = default(int);
        /// <summary>
        /// Field 4 with the varint wire type has key 20; an itemId of 0 is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
