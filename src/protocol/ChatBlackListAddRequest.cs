/*
 * Request message holding one string, which protobuf-net maps to field 1 through the attributes on
 * its property.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 添加聊天黑名单
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChatBlackListAddRequest")]
    public  class ChatBlackListAddRequest : IExtensible
    {

        /// <summary>
        /// Starts empty, and since the DefaultValue is also empty, an empty value is not written,
        /// so an absent field and an empty one decode alike.
        /// </summary>
        private string _blackUid = "";
        [ProtoMember(1, IsRequired = false, Name=@"blackUid", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string blackUid
        {
            get { return _blackUid; }
            set { _blackUid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
