/*
 * Defines a protobuf-net message with tags 1 through 10: an armyId, a single CommonArmy, a
 * myCommander value, a repeated armyList of CommonArmy, and int counters freeCount, rank,
 * allDevoteValue and weekDevoteValue. It also carries a long lastSignInUnix and a bool
 * IsArmyRedNotice. Every scalar member carries a DefaultValue matching its type default, so zero,
 * false or null values are dropped from the output and come back as those defaults on read. Tags
 * the class does not declare are preserved through the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyInfoResponse")]
    public partial class ArmyInfoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Zero is both the default and what a missing tag reads as, so a sender cannot tell a
        /// reader that armyId is explicitly zero.
        /// </summary>
        private int _armyId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int armyId
        {
            get { return _armyId; }
            set { _armyId = value; }
        }
        
        /// <summary>
        /// Holds one army next to armyList below; both use the CommonArmy type but travel under
        /// separate tags 2 and 4.
        /// </summary>
        private CommonArmy _army = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonArmy army
        {
            get { return _army; }
            set { _army = value; }
        }
        private int _myCommander = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"myCommander", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myCommander
        {
            get { return _myCommander; }
            set { _myCommander = value; }
        }
        /// <summary>
        /// The list is created once and has no setter, so the serializer fills it by adding items;
        /// reading into an existing instance appends to whatever it already holds. An empty list
        /// writes nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonArmy> _armyList = new global::System.Collections.Generic.List<CommonArmy>();
        /// <summary>
        /// No IsRequired or DefaultValue here because a repeated field has no single default; each
        /// CommonArmy is written as its own tag 4 entry in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"armyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonArmy> armyList
        {
            get { return _armyList; }
        }
  
        /// <summary>
        /// Like the other int fields it uses TwosComplement varints, so negatives are encoded in
        /// ten bytes.
        /// </summary>
        private int _freeCount = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"freeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int freeCount
        {
            get { return _freeCount; }
            set { _freeCount = value; }
        }
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// allDevoteValue and weekDevoteValue are independent ints; nothing in this class ties one
        /// to the other.
        /// </summary>
        private int _allDevoteValue = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"allDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int allDevoteValue
        {
            get { return _allDevoteValue; }
            set { _allDevoteValue = value; }
        }
        private int _weekDevoteValue = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"weekDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weekDevoteValue
        {
            get { return _weekDevoteValue; }
            set { _weekDevoteValue = value; }
        }
        /// <summary>
        /// A long, unlike the int counters, so it keeps values beyond 2,147,483,647.
        /// </summary>
        private long _lastSignInUnix = default(long);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lastSignInUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastSignInUnix
        {
            get { return _lastSignInUnix; }
            set { _lastSignInUnix = value; }
        }
        /// <summary>
        /// False is the default and is not written, so only a true value appears on the wire, as a
        /// one-byte varint.
        /// </summary>
        private bool _IsArmyRedNotice = default(bool);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"IsArmyRedNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsArmyRedNotice
        {
            get { return _IsArmyRedNotice; }
            set { _IsArmyRedNotice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the shared store for unknown fields, creating it only when createIfMissing is
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
