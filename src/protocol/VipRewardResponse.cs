/*
 * Response message with one nested CommonUpdate in field 2 and no field 1. It has the same
 * declared layout as SuiShopBuyResponse, so the same bytes decode into either class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 返回Vip奖励
    /// </summary>
    [Serializable, ProtoContract(Name=@"VipRewardResponse")]
    public  class VipRewardResponse : IExtensible
    {
        /// <summary>
        /// Written only when it differs from the declared null default.
        /// </summary>
        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
