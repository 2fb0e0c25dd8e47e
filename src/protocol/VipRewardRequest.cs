/*
 * Request message with an int in field 1 and a bool in field 2, each left off the wire at zero or
 * false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 领取Vip奖励
    /// </summary>
    [Serializable, ProtoContract(Name=@"VipRewardRequest")]
    public  class VipRewardRequest : IExtensible
    {
        private int _vipLevel;
        [ProtoMember(1, IsRequired = false, Name=@"vipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        /// <summary>
        /// The default is false, so a request built without setting this sends only field 1, and
        /// the receiver reads the flag as false.
        /// </summary>
        private bool _isNormalGift;
        [ProtoMember(2, IsRequired = false, Name=@"isNormalGift", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isNormalGift
        {
            get { return _isNormalGift; }
            set { _isNormalGift = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
