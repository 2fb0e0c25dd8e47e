/*
 * Two messages: an entry that pairs an int with a nested CommonItem, and a container holding a
 * repeated list of those entries plus a long. The container writes each entry as a
 * length-delimited submessage inside its own bytes.
 */
using System;
using System.Collections.Generic; 
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuf;

namespace protocol
{
    /// <summary>
    /// 幸运屋英雄项
    /// </summary>
    [Serializable, ProtoContract(Name=@"CommonHeroLuckItem")]
    public  class CommonHeroLuckItem : IExtensible
    {

        private int _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A nested message; it keeps its initial value when field 2 is absent, so readers must
        /// check it before use.
        /// </summary>
        private CommonItem _item;
        [ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonItem item
        {
            get { return _item; }
            set { _item = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// 幸运屋英雄
    /// </summary>
    [Serializable, ProtoContract(Name=@"CommonHeroLuck")]
    public  class CommonHeroLuck : IExtensible
    {
        /// <summary>
        /// Declared before field 1, but protobuf-net orders its output by field number, so
        /// refreshUnix is written first and declaration order does not change the bytes.
        /// </summary>
        private readonly List<CommonHeroLuckItem> _itemList = new List<CommonHeroLuckItem>();
        [ProtoMember(2, Name=@"itemList", DataFormat = DataFormat.Default)]
        public List<CommonHeroLuckItem> itemList
        {
            // Get-only, so callers fill the existing list instead of assigning a new one, and
            // decoding appends to it.
            get { return _itemList; }
        }
  
        private long _refreshUnix;
        [ProtoMember(1, IsRequired = false, Name=@"refreshUnix", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long refreshUnix
        {
            get { return _refreshUnix; }
            set { _refreshUnix = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
