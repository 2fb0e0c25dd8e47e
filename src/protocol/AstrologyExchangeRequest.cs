/*
 * Protobuf-net request message carrying one integer under tag 1. The default is 0 and defaults are
 * not written, so an AstrologyId of 0 produces an empty message body and the receiver reads 0.
 */
using System;
using ProtoBuf;
namespace protocol
{
    [global::System.Serializable, ProtoContract(Name = @"AstrologyExchangeRequest")]
    public class AstrologyExchangeRequest : global::ProtoBuf.IExtensible
    {
        public AstrologyExchangeRequest() {}
        
        private int _AstrologyId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AstrologyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int AstrologyId
        {
            get { return _AstrologyId; }
            set { _AstrologyId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Created lazily to hold fields with tags this class does not declare, so they survive
        /// being read and written again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
