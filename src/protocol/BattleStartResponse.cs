/*
 * Reply that carries only a CommonUpdate payload under tag 1, plus protobuf-net storage for fields
 * this class does not declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 战斗开始返回
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "BattleStartResponse")]
    [global::System.SerializableAttribute]
    public class BattleStartResponse : global::ProtoBuf.IExtensible
    {
        public BattleStartResponse() { }

        private CommonUpdate _commonUpdate;

        /// <summary>
        /// Unlike AchievementRewardResponse and NameSetResponse, this message puts CommonUpdate at
        /// tag 1, so the tag number cannot be copied between them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Returns the lazily created extension store; passing false yields null when no unknown
        /// field has been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
