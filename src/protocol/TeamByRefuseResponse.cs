/*
 * Message carrying two optional strings, a user id at tag 1 and a name at tag 2, both defaulting
 * to empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 拒绝加入队伍或者队长拒绝请求加入小队
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "TeamByRefuseResponse")]
    [global::System.SerializableAttribute]
    public class TeamByRefuseResponse : global::ProtoBuf.IExtensible
    {
        public TeamByRefuseResponse() { }

        /// <summary>
        /// Both strings are initialized to string.Empty to match the DefaultValue of "", so empty
        /// values are omitted when written and come back as empty rather than null when absent.
        /// </summary>
        private string _refuseUid = string.Empty;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "refuseUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string refuseUid
        {
            get { return _refuseUid; }
            set { _refuseUid = value; }
        }

        /// <summary>
        /// Tag 2 is independent of tag 1, so either string can be sent without the other.
        /// </summary>
        private string _refuseName = string.Empty;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "refuseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string refuseName
        {
            get { return _refuseName; }
            set { _refuseName = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
