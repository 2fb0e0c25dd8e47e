/*
 * Protobuf-net response with the same single field as AstrologySetInfoRequest, a ClientInfo string
 * under tag 1, so the bytes of one decode as the other. An empty string is not written. If the
 * sender assigns null, the field is also left out, and the receiver sees the empty-string default.
 */
using System;
using ProtoBuf;
namespace protocol
{
    [global::System.Serializable, ProtoContract(Name = @"AstrologySetInfoResponse")]
    public class AstrologySetInfoResponse : global::ProtoBuf.IExtensible
    {
        public AstrologySetInfoResponse() {}
        
        private string _ClientInfo = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ClientInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ClientInfo
        {
            get { return _ClientInfo; }
            set { _ClientInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
