/*
 * Protobuf-net message shared by the astrology responses, holding a flag, a string and a list of
 * CommonItemDrop entries. Tag 3 is not declared, so any field-3 data that arrives goes into the
 * extension object instead of a property. A Processing value of false and an empty ClientInfo are
 * not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace protocol
{
    [global::System.Serializable, ProtoContract(Name = @"CommonAstrologyInfo")]
    public class CommonAstrologyInfo : global::ProtoBuf.IExtensible
    {
        public CommonAstrologyInfo() {}
        
        private bool _Processing = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Processing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool Processing
        {
            get { return _Processing; }
            set { _Processing = value; }
        }
        private string _ClientInfo = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ClientInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ClientInfo
        {
            get { return _ClientInfo; }
            set { _ClientInfo = value; }
        }
        private readonly List<CommonItemDrop> _ItemList = new List<CommonItemDrop>();
        /// <summary>
        /// Created up front with a getter only, so each incoming entry is read as a separate
        /// CommonItemDrop and appended. The list is empty rather than null when the field is
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"ItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonItemDrop> ItemList
        {
            get { return _ItemList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
