/*
 * Reply with a single optional integer field, cm, at tag 1, written by protobuf-net as a varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "FCMSetResponse")]
    [global::System.SerializableAttribute]
    public class FCMSetResponse : global::ProtoBuf.IExtensible
    {
        public FCMSetResponse() { }

        private int _cm;

        /// <summary>
        /// TwosComplement means a plain varint: a negative value costs ten bytes, and zero matches
        /// the default, so it is not sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "cm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cm
        {
            get { return _cm; }
            set { _cm = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
