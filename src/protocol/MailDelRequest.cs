/*
 * Request that carries a list of integer mail identifiers as a repeated field at tag 1, with no
 * other data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 删除邮件
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "MailDelRequest")]
    [global::System.SerializableAttribute]
    public class MailDelRequest : global::ProtoBuf.IExtensible
    {
        public MailDelRequest() { }

        /// <summary>
        /// The list is read-only and created up front, so protobuf-net fills this same instance
        /// while reading, and callers add ids rather than replacing the list; an empty list writes
        /// nothing.
        /// </summary>
        private readonly List<int> _mailIdList = new List<int>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = "mailIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> mailIdList
        {
            get { return _mailIdList; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
