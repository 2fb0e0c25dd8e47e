/*
 * Request message carrying one int as field 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 设置聊天气泡id
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChatBoxIdSetRequest")]
    public  class ChatBoxIdSetRequest : IExtensible
    {

        /// <summary>
        /// TwosComplement writes the plain varint, so 0 is left out as the default, while a
        /// negative id such as -1 costs ten bytes.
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
