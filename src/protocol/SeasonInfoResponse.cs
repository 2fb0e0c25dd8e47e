/*
 * Response message of sixteen optional fields numbered 1 to 16: twelve ints, one long, one bool
 * and two nested CommonItem messages. protobuf-net writes each present field as a key followed by
 * its value, and it omits any scalar equal to its zero or false default, so a decoder cannot tell
 * a zero count from one that was never sent. The class only stores values; no member checks ranges
 * or relations between fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 自己赛季信息
    /// </summary>
    [Serializable, ProtoContract(Name=@"SeasonInfoResponse")]
    public  class SeasonInfoResponse : IExtensible
    {

        /// <summary>
        /// Tags 1 to 15 get a one-byte key, (number &lt;&lt; 3) | wire type; for this int field the
        /// key is 0x08, so a value of 5 is sent as 08 05.
        /// </summary>
        private int _seasonId;
        [ProtoMember(1, IsRequired = false, Name=@"seasonId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int seasonId
        {
            get { return _seasonId; }
            set { _seasonId = value; }
        }
        /// <summary>
        /// A varint long; values up to 127 fit in one byte, and each further 7 bits adds one more
        /// byte.
        /// </summary>
        private long _seasonEndUnix;
        [ProtoMember(2, IsRequired = false, Name=@"seasonEndUnix", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long seasonEndUnix
        {
            get { return _seasonEndUnix; }
            set { _seasonEndUnix = value; }
        }
        /// <summary>
        /// Written as key 0x18 followed by 01 only when true; false is omitted.
        /// </summary>
        private bool _seasonEndIsShow;
        [ProtoMember(3, IsRequired = false, Name=@"seasonEndIsShow", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool seasonEndIsShow
        {
            get { return _seasonEndIsShow; }
            set { _seasonEndIsShow = value; }
        }
        private int _curMaxRankScore;
        [ProtoMember(4, IsRequired = false, Name=@"curMaxRankScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curMaxRankScore
        {
            get { return _curMaxRankScore; }
            set { _curMaxRankScore = value; }
        }
        private int _curMaxRankId;
        [ProtoMember(5, IsRequired = false, Name=@"curMaxRankId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curMaxRankId
        {
            get { return _curMaxRankId; }
            set { _curMaxRankId = value; }
        }
        private int _targetMaxRankScore;
        [ProtoMember(6, IsRequired = false, Name=@"targetMaxRankScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int targetMaxRankScore
        {
            get { return _targetMaxRankScore; }
            set { _targetMaxRankScore = value; }
        }
        /// <summary>
        /// Fight and win counts are independent fields; nothing in this class keeps wins at or
        /// below fights, so any pair of values round-trips unchanged.
        /// </summary>
        private int _seasonFightNum;
        [ProtoMember(7, IsRequired = false, Name=@"seasonFightNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int seasonFightNum
        {
            get { return _seasonFightNum; }
            set { _seasonFightNum = value; }
        }
        private int _seasonWinNum;
        [ProtoMember(8, IsRequired = false, Name=@"seasonWinNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int seasonWinNum
        {
            get { return _seasonWinNum; }
            set { _seasonWinNum = value; }
        }
        private int _seasonMaxMultiWinNum;
        [ProtoMember(9, IsRequired = false, Name=@"seasonMaxMultiWinNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int seasonMaxMultiWinNum
        {
            get { return _seasonMaxMultiWinNum; }
            set { _seasonMaxMultiWinNum = value; }
        }
        private int _award1CurMaxRankScore;
        [ProtoMember(10, IsRequired = false, Name=@"award1CurMaxRankScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int award1CurMaxRankScore
        {
            get { return _award1CurMaxRankScore; }
            set { _award1CurMaxRankScore = value; }
        }
        private int _award1TargetMaxRankScore;
        [ProtoMember(11, IsRequired = false, Name=@"award1TargetMaxRankScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int award1TargetMaxRankScore
        {
            get { return _award1TargetMaxRankScore; }
            set { _award1TargetMaxRankScore = value; }
        }
        private int _award1CurWinNum;
        [ProtoMember(12, IsRequired = false, Name=@"award1CurWinNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int award1CurWinNum
        {
            get { return _award1CurWinNum; }
            set { _award1CurWinNum = value; }
        }
        private int _award1TargetWinNum;
        [ProtoMember(13, IsRequired = false, Name=@"award1TargetWinNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int award1TargetWinNum
        {
            get { return _award1TargetWinNum; }
            set { _award1TargetWinNum = value; }
        }
        /// <summary>
        /// The award1 fields pair current and target numbers, but award2 has only this target rank
        /// id in the message.
        /// </summary>
        private int _award2TargetMaxRankId;
        [ProtoMember(14, IsRequired = false, Name=@"award2TargetMaxRankId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int award2TargetMaxRankId
        {
            get { return _award2TargetMaxRankId; }
            set { _award2TargetMaxRankId = value; }
        }
        /// <summary>
        /// Field 15 is the last one with a one-byte key: (15 &lt;&lt; 3) | 2 gives 0x7A, followed
        /// by the submessage length and its bytes.
        /// </summary>
        private CommonItem _award1;
        [ProtoMember(15, IsRequired = false, Name=@"award1", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonItem award1
        {
            get { return _award1; }
            set { _award1 = value; }
        }
        /// <summary>
        /// Field 16 needs a two-byte key: (16 &lt;&lt; 3) | 2 is 130, which exceeds 127, so the key
        /// is written as the varint 82 01.
        /// </summary>
        private CommonItem _award2;
        [ProtoMember(16, IsRequired = false, Name=@"award2", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonItem award2
        {
            get { return _award2; }
            set { _award2 = value; }
        }
        /// <summary>
        /// Collects fields with numbers this contract does not declare, such as 17, so re-encoding
        /// the object writes them back.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
