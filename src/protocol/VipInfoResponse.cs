/*
 * Response message with a repeated CommonVip list in field 1 and four int fields numbered 2, 3, 4
 * and 12. Numbers 5 to 11 are not declared, so fields received with those numbers are held by the
 * extension object instead of being dropped.
 */
using System;
using System.Collections.Generic; 
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// VIP信息
    /// </summary>
    [Serializable, ProtoContract(Name=@"VipInfoResponse")]
    public  class VipInfoResponse : IExtensible
    {
        /// <summary>
        /// Get-only list; decoding appends each repeated field 1 entry in the order it appears on
        /// the wire.
        /// </summary>
        private readonly List<CommonVip> _vipInfoList = new List<CommonVip>();
        [ProtoMember(1, Name=@"vipInfoList", DataFormat = DataFormat.Default)]
        public List<CommonVip> vipInfoList
        {
            get { return _vipInfoList; }
        }
  
        private int _vipShowLevel;
        [ProtoMember(2, IsRequired = false, Name=@"vipShowLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipShowLevel
        {
            get { return _vipShowLevel; }
            set { _vipShowLevel = value; }
        }
        private int _chatBoxId;
        [ProtoMember(3, IsRequired = false, Name=@"chatBoxId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int chatBoxId
        {
            get { return _chatBoxId; }
            set { _chatBoxId = value; }
        }
        /// <summary>
        /// An int varint; zero is not sent, so a payload without this field reads back as 0.
        /// </summary>
        private int _rmb;
        [ProtoMember(4, IsRequired = false, Name=@"rmb", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rmb
        {
            get { return _rmb; }
            set { _rmb = value; }
        }
        /// <summary>
        /// Field 12 still fits a one-byte key, 0x60, since any field number up to 15 does.
        /// </summary>
        private int _vipLevel;
        [ProtoMember(12, IsRequired = false, Name=@"vipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }


        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
