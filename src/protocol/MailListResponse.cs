/*
 * Response returning CommonMail entries as a repeated field at tag 1, with each entry serialized
 * as a nested message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "MailListResponse")]
    [global::System.SerializableAttribute]
    public class MailListResponse : global::ProtoBuf.IExtensible
    {
        public MailListResponse() { }

        /// <summary>
        /// Never null: an empty reply leaves the list at zero items, and reading into an already
        /// filled instance appends to what it holds.
        /// </summary>
        private readonly List<CommonMail> _list = new List<CommonMail>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = "list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonMail> list
        {
            get { return _list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
