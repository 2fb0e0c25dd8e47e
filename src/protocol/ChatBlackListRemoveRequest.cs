/*
 * Request message with one string sent by protobuf-net as field 1; its layout matches the add
 * request, so both encode identical bytes for the same value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 解除聊天黑名单
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChatBlackListRemoveRequest")]
    public  class ChatBlackListRemoveRequest : IExtensible
    {

        /// <summary>
        /// A null reference is not written, and an empty value equals the declared default, so it
        /// is not written either.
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
