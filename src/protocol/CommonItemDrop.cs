/*
 * Protobuf-net element type for CommonAstrologyInfo.ItemList that pairs an integer DropId with a
 * nested CommonItem. Each list entry is written as its own length-delimited sub-message. A DropId
 * of 0 and a null Item are not written, so an entry with neither set becomes an empty sub-message
 * but still counts as one element in the list.
 */
using System;
using ProtoBuf;
namespace protocol
{
    [global::System.Serializable, ProtoContract(Name = @"CommonItemDrop")]
    public class CommonItemDrop : global::ProtoBuf.IExtensible
    {
        public CommonItemDrop() {}
        
        private int _DropId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DropId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DropId
        {
            get { return _DropId; }
            set { _DropId = value; }
        }
        private CommonItem _Item;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonItem Item
        {
            get { return _Item; }
            set { _Item = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
