/*
 * Defines a protobuf-net message holding an optional CommonArmy, an int myCommander, a
 * CommonUpdate, an int freeCount and a long lastSignInUnix. The serializer matches members by
 * their ProtoMember tag numbers, so those numbers, not property names or order, decide what older
 * or newer readers understand. Fields whose tags this class does not declare are kept in the
 * extension object when a stream is read.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyCreateResponse")]
    public partial class ArmyCreateResponse : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// A null army stands for an absent field; because DefaultValue is null, a null army is
        /// left out when writing.
        /// </summary>
        private CommonArmy _army = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonArmy army
        {
            get { return _army; }
            set { _army = value; }
        }
        private int _myCommander = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value such as -1 costs ten bytes
        /// while small positives cost one; zero equals the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myCommander", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myCommander
        {
            get { return _myCommander; }
            set { _myCommander = value; }
        }
        private CommonUpdate _commonUpdate = null;
        /// <summary>
        /// Tags jump from 2 to 4 here, and again from 4 to 6 below; renumbering any member breaks
        /// peers that still use the old tag.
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
        /// Held as a long, so values past the int range round-trip; a zero is skipped on write and
        /// reads back the same as an unset field.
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
        /// Creates the extension store lazily when createIfMissing is true, so unknown fields are
        /// only buffered once something asks for them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
