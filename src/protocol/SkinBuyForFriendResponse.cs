/*
 * Defines a protobuf-net reply contract whose only declared member is an optional CommonUpdate
 * message at field number 2. That member stays null and unwritten unless it is set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkinBuyForFriendResponse")]
    public class SkinBuyForFriendResponse : global::ProtoBuf.IExtensible
    {
        public SkinBuyForFriendResponse() {}
        private CommonUpdate _commonUpdate = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(CommonUpdate))]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        /// <summary>
        /// Keeps any incoming field numbers other than 2, so they survive a read followed by a
        /// re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
