/*
 * Reply holding a repeated CommonFriend list at tag 1, with each entry serialized as a nested
 * message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "RecentContactListResponse")]
    [global::System.SerializableAttribute]
    public class RecentContactListResponse : global::ProtoBuf.IExtensible
    {
        public RecentContactListResponse() { }

        /// <summary>
        /// The list exists from construction, so an empty reply yields zero entries instead of
        /// null, and the getter always returns the same instance.
        /// </summary>
        private readonly List<CommonFriend> _list = new List<CommonFriend>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = "list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonFriend> list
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
