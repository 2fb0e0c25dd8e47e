/*
 * Protobuf-net request carrying one string under tag 1. The field starts as the empty string,
 * which matches its DefaultValue, so an empty ClientInfo is not written and reads back as empty
 * rather than null.
 */
using System;
using ProtoBuf;
namespace protocol
{
    [global::System.Serializable, ProtoContract(Name = @"AstrologySetInfoRequest")]
    public class AstrologySetInfoRequest : global::ProtoBuf.IExtensible
    {
        public AstrologySetInfoRequest() {}
        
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
