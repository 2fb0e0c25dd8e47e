/*
 * Request message with one int, sent as field 1 in the plain varint format.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 碎片shop兑换
    /// </summary>
    [Serializable, ProtoContract(Name=@"SuiShopBuyRequest")]
    public  class SuiShopBuyRequest : IExtensible
    {

        /// <summary>
        /// Omitted when 0; a value up to 127 takes one byte after the one-byte key 0x08.
        /// </summary>
        private int _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
