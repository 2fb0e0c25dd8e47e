/*
 * Response message with nested messages in fields 2 and 3 and a long in field 4. Field 1 is not
 * declared, so a field 1 sent by a peer lands in the extension object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 首充奖励返回
    /// </summary>
    [Serializable, ProtoContract(Name=@"FirstRechargeRewardResponse")]
    public  class FirstRechargeRewardResponse : IExtensible
    {

        /// <summary>
        /// Left at its initial default when field 2 is absent on the wire.
        /// </summary>
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private CommonUserLevel _userLevelUpdate = default(CommonUserLevel);
        [ProtoMember(3, IsRequired = false, Name=@"userLevelUpdate", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonUserLevel userLevelUpdate
        {
            get { return _userLevelUpdate; }
            set { _userLevelUpdate = value; }
        }
  
        /// <summary>
        /// A varint long; zero is omitted, and a negative value would take ten bytes.
        /// </summary>
        private long _limitDisEndTime;
        [ProtoMember(4, IsRequired = false, Name=@"limitDisEndTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long limitDisEndTime
        {
            get { return _limitDisEndTime; }
            set { _limitDisEndTime = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
