/*
 * Request message with a string in field 1 and a flag in field 2; both are optional and are left
 * off the wire at their defaults.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 世界聊天举报
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChatReportRequest")]
    public  class ChatReportRequest : IExtensible
    {

        private string _reportUid = "";
        [ProtoMember(1, IsRequired = false, Name=@"reportUid", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string reportUid
        {
            get { return _reportUid; }
            set { _reportUid = value; }
        }
  
        /// <summary>
        /// Sent as varint 1 when true; false matches the default and is not written, so a receiver
        /// cannot tell false from a missing field.
        /// </summary>
        private bool _reportByWhiteList;
        [ProtoMember(2, IsRequired = false, Name=@"reportByWhiteList", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool reportByWhiteList
        {
            get { return _reportByWhiteList; }
            set { _reportByWhiteList = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
