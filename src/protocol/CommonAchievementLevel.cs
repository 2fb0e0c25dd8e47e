/*
 * Protocol-buffer message carrying an achievement level id and a reward state, serialized by
 * protobuf-net; fields not declared here are kept in the extension object when reading.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [Serializable]
    [ProtoContract(Name = @"CommonAchievementLevel")]
    public class CommonAchievementLevel : IExtensible
    {
        private int _achievementLevelId = default(int);
        /// <summary>
        /// Written as a plain varint; a value of 0 matches DefaultValue and is left out when
        /// serializing.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"achievementLevelId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int achievementLevelId
        {
            get { return _achievementLevelId; }
            set { _achievementLevelId = value; }
        }

        private int _rewardState = default(int);
        /// <summary>
        /// The wire tag is 3, and it must stay fixed so existing encoded data still decodes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"rewardState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardState
        {
            get { return _rewardState; }
            set { _rewardState = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Creates the extension store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
