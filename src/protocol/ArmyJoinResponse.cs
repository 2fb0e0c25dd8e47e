/*
 * Defines a protobuf-net message with the same members, types and tag numbers (1, 2, 4, 6, 7) as
 * ArmyCreateResponse, so bytes written by either class parse into the other. It carries an
 * optional CommonArmy, an int myCommander, a CommonUpdate, an int freeCount and a long
 * lastSignInUnix. Default-valued members are skipped on write, and unknown tags are retained in
 * the extension object.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyJoinResponse")]
    public partial class ArmyJoinResponse : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Null when the army tag is absent from the stream; a null value is also omitted on write.
        /// </summary>
        private CommonArmy _army = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonArmy army
        {
            get { return _army; }
            set { _army = value; }
        }
        /// <summary>
        /// Encoded as a varint in two's complement; zero is the default and produces no bytes.
        /// </summary>
        private int _myCommander = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myCommander", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myCommander
        {
            get { return _myCommander; }
            set { _myCommander = value; }
        }
        private CommonUpdate _commonUpdate = null;
        /// <summary>
        /// The tag sequence is 1, 2, 4, 6, 7; changing a number here breaks compatibility with
        /// peers that keep the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private int _freeCount = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"freeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int freeCount
        {
            get { return _freeCount; }
            set { _freeCount = value; }
        }
        /// <summary>
        /// A long, so values past the int range round-trip; zero is treated as unset.
        /// </summary>
        private long _lastSignInUnix = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lastSignInUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastSignInUnix
        {
            get { return _lastSignInUnix; }
            set { _lastSignInUnix = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily allocates the unknown-field store only when createIfMissing is true, so messages
        /// without extra tags never create one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
