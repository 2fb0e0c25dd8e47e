/*
 * Request carrying one name as an optional string at tag 1, written by protobuf-net as UTF-8
 * bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 设置名字
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = "NameSetRequest")]
    [global::System.SerializableAttribute]
    public class NameSetRequest : global::ProtoBuf.IExtensible
    {
        public NameSetRequest() { }

        /// <summary>
        /// Starts as an empty string matching the DefaultValue, so an empty name is not written and
        /// the receiver sees the field as absent, reading it back as empty rather than null.
        /// </summary>
        private string _name = string.Empty;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
