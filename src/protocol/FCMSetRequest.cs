/*
 * Request carrying two optional strings at tags 1 and 2, written by protobuf-net in
 * length-delimited form; both start as empty strings rather than null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 设置防沉迷身份
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "FCMSetRequest")]
    [global::System.SerializableAttribute]
    public class FCMSetRequest : global::ProtoBuf.IExtensible
    {
        public FCMSetRequest() { }

        /// <summary>
        /// The string.Empty initializer matches the DefaultValue of "", so an unset value is
        /// skipped when writing and reads back as empty, not null, when tag 1 is absent.
        /// </summary>
        private string _trueName = string.Empty;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "trueName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string trueName
        {
            get { return _trueName; }
            set { _trueName = value; }
        }

        /// <summary>
        /// Follows the same empty-string default rule as trueName, under tag 2, and can be sent
        /// independently of it.
        /// </summary>
        private string _idCard = string.Empty;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "idCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string idCard
        {
            get { return _idCard; }
            set { _idCard = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
