/*
 * Reply carrying only a CommonUpdate message at tag 4, the same tag that AchievementRewardResponse
 * uses.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "NameSetResponse")]
    [global::System.SerializableAttribute]
    public class NameSetResponse : global::ProtoBuf.IExtensible
    {
        public NameSetResponse() { }

        private CommonUpdate _commonUpdate;

        /// <summary>
        /// A null value means nothing is written for tag 4, so a receiver must check for null
        /// before reading the update.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
