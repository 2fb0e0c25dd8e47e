/*
 * Response message holding one nested CommonUpdate object under tag 4, serialized by protobuf-net,
 * with no other declared fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "AchievementRewardResponse")]
    [global::System.SerializableAttribute]
    public class AchievementRewardResponse : global::ProtoBuf.IExtensible
    {
        public AchievementRewardResponse() { }

        private CommonUpdate _commonUpdate;

        /// <summary>
        /// Tag 4 must match the number the sender uses. A null value is simply not written, and on
        /// read it stays null unless field 4 is present.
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
