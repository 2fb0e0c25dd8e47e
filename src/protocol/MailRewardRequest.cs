/*
 * Request that carries a list of mail identifiers under tag 1 and nothing else, using the same
 * layout as MailDelRequest.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "MailRewardRequest")]
    [global::System.SerializableAttribute]
    public class MailRewardRequest : global::ProtoBuf.IExtensible
    {
        public MailRewardRequest() { }

        /// <summary>
        /// Get-only and created up front; duplicates are kept in order and sent as they are, and an
        /// empty list sends an empty message.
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
