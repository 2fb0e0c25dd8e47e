/*
 * Response message whose only declared member is a nested CommonUpdate in field 2. Field 1 is not
 * declared, so a field 1 that is received ends up in the extension object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 返回碎片兑换
    /// </summary>
    [Serializable, ProtoContract(Name=@"SuiShopBuyResponse")]
    public  class SuiShopBuyResponse : IExtensible
    {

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
