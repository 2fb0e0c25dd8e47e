/*
 * Response message whose only field is a repeated list of CommonFriend entries under field number
 * 1.
 */
using System;
using System.Collections.Generic; 
using System.Diagnostics.CodeAnalysis;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 返回聊天黑名单
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChatBlackListResponse")]
    public  class ChatBlackListResponse : IExtensible
    {
        /// <summary>
        /// Read-only and created up front, so protobuf-net appends decoded entries to this
        /// instance; deserializing into a reused object adds to the items already present.
        /// </summary>
        private readonly List<CommonFriend> _list = new List<CommonFriend>();
        [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
        public List<CommonFriend> list
        {
            get { return _list; }
        }
  
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
