/*
 * Request message carrying a single int as field 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 领取首充奖励
    /// </summary>
    [Serializable, ProtoContract(Name=@"FirstRechargeRewardRequest")]
    public  class FirstRechargeRewardRequest : IExtensible
    {

        /// <summary>
        /// Zero equals the default and is not sent, so a receiver treats index 0 and a missing
        /// index the same way.
        /// </summary>
        private int _index;
        [ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
