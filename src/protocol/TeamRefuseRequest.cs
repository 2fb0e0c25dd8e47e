/*
 * Request naming an applicant by string id at tag 1 and a team by 64-bit id at tag 2. It uses the
 * short ProtoContract attribute name, which C# resolves to the same ProtoContractAttribute as the
 * other files.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 拒绝请求
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "TeamRefuseRequest")]
    [global::System.SerializableAttribute]
    public class TeamRefuseRequest : global::ProtoBuf.IExtensible
    {
        public TeamRefuseRequest() { }

        /// <summary>
        /// An empty applyUid equals the default, so it is not written and reads back as empty.
        /// </summary>
        private string _applyUid = string.Empty;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "applyUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string applyUid
        {
            get { return _applyUid; }
            set { _applyUid = value; }
        }

        /// <summary>
        /// A long encoded as a plain varint: team id 0 equals the default and is not sent, and
        /// negative ids take the full ten bytes.
        /// </summary>
        private long _teamId;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
