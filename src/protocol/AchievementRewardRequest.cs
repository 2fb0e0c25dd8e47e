/*
 * Wraps a single achievement identifier in a protobuf-net message with one optional field at tag
 * 1, encoded as a plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 领取奖励
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "AchievementRewardRequest")]
    [global::System.SerializableAttribute]
    public class AchievementRewardRequest : global::ProtoBuf.IExtensible
    {
        public AchievementRewardRequest() { }

        private int _achievementId;

        /// <summary>
        /// With IsRequired false and a default of zero, an identifier of 0 is not written, so the
        /// receiver cannot tell it apart from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "achievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int achievementId
        {
            get { return _achievementId; }
            set { _achievementId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
