/*
 * Request naming one mail by its integer identifier at tag 1, encoded as a varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 读取邮件
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "MailReadRequest")]
    [global::System.SerializableAttribute]
    public class MailReadRequest : global::ProtoBuf.IExtensible
    {
        public MailReadRequest() { }

        /// <summary>
        /// Zero is the default, so a request for mail id 0 carries no field and arrives looking the
        /// same as an empty message.
        /// </summary>
        private int _mailId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Keeps any fields not declared here, so they survive deserializing and then serializing
        /// again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
