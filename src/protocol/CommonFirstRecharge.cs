/*
 * Status message that combines scalar fields with a repeated int list. protobuf-net encodes each
 * member under its ProtoMember number and leaves out any scalar equal to its declared default of
 * zero or false. Field numbers, not declaration order, fix the wire layout, so renumbering a
 * member breaks peers.
 */
using System;
using System.Collections.Generic; 
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 首充奖励状态
    /// </summary>
    [Serializable, ProtoContract(Name=@"CommonFirstRecharge")]
    public  class CommonFirstRecharge : IExtensible
    {

        private bool _isFirstRecharge;
        [ProtoMember(1, IsRequired = false, Name=@"isFirstRecharge", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isFirstRecharge
        {
            get { return _isFirstRecharge; }
            set { _isFirstRecharge = value; }
        }
        private int _giftIndex;
        [ProtoMember(2, IsRequired = false, Name=@"giftIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int giftIndex
        {
            get { return _giftIndex; }
            set { _giftIndex = value; }
        }
  
        /// <summary>
        /// A 64-bit varint: 300 encodes as the two bytes AC 02, and zero is not written.
        /// </summary>
        private long _limitDisEndTime;
        [ProtoMember(3, IsRequired = false, Name=@"limitDisEndTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long limitDisEndTime
        {
            get { return _limitDisEndTime; }
            set { _limitDisEndTime = value; }
        }
        private int _limitHeroId;
        [ProtoMember(4, IsRequired = false, Name=@"limitHeroId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int limitHeroId
        {
            get { return _limitHeroId; }
            set { _limitHeroId = value; }
        }
  
        private int _limitHeroPrice;
        [ProtoMember(5, IsRequired = false, Name=@"limitHeroPrice", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int limitHeroPrice
        {
            get { return _limitHeroPrice; }
            set { _limitHeroPrice = value; }
        }
        /// <summary>
        /// Repeated but not packed, so each element is written with its own key, 0x30 for field 6,
        /// and the list 1, 2, 3 takes six bytes. The getter always returns this same instance, and
        /// decoding appends to it.
        /// </summary>
        private readonly List<int> _rechargeList = new List<int>();
        [ProtoMember(6, Name=@"rechargeList", DataFormat = DataFormat.TwosComplement)]
        public List<int> rechargeList
        {
            get { return _rechargeList; }
        }
        /// <summary>
        /// Keeps unrecognised fields from a decode so they are written back on re-encode;
        /// Extensible creates it lazily when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
