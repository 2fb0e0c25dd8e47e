/*
 * Request message with one int as field 1; nothing here checks the range of the value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 设置vip可见等级
    /// </summary>
    [Serializable, ProtoContract(Name=@"VipShowLevelSetRequest")]
    public  class VipShowLevelSetRequest : IExtensible
    {

        /// <summary>
        /// The setter accepts negative values, which encode as ten-byte varints, and 0 is left off
        /// the wire.
        /// </summary>
        private int _vipShowLevel;
        [ProtoMember(1, IsRequired = false, Name=@"vipShowLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipShowLevel
        {
            get { return _vipShowLevel; }
            set { _vipShowLevel = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
