/*
 * Declares three protobuf-net message contracts: a user's level and experience, a skin entry, and
 * a generic item. Each class stores plain backing fields behind properties tagged with wire
 * numbers, and protobuf-net does all encoding from those attributes. Each class also implements
 * IExtensible, so fields it does not recognise when reading are kept in an extension object and
 * written out again on serialization.
 */
using UnityEngine;
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonUserLevel")]
    public class CommonUserLevel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Initializers must equal the DefaultValue attributes. protobuf-net does not write a value
        /// equal to the declared default, so a reader gets that value from the initializer.
        /// </summary>
        private int _level = default(int);
        private int _exp = default(int);
        /// <summary>
        /// Stays null until protobuf-net requests it with createIfMissing true, usually when
        /// unknown fields arrive.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public CommonUserLevel() { }

        /// <summary>
        /// Tags here are 3 and 4, not 1 and 2. The tag number, not the property name, identifies a
        /// field on the wire, so changing it breaks data already encoded. A level of 0 equals the
        /// default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        /// <summary>
        /// Passes the field by ref so the Extensible helper can create and store the extension
        /// object on first need.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonSkin")]
    public class CommonSkin : global::ProtoBuf.IExtensible
    {
        private int _SkinId = default(int);
        private bool _IsBuy = default(bool);
        private int _UseNum = default(int);
        private global::ProtoBuf.IExtension extensionObject;

        public CommonSkin() { }

        /// <summary>
        /// TwosComplement writes a plain varint; a negative SkinId takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkinId
        {
            get { return _SkinId; }
            set { _SkinId = value; }
        }

        /// <summary>
        /// A bool is written as varint 0 or 1; false matches the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"IsBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsBuy
        {
            get { return _IsBuy; }
            set { _IsBuy = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"UseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int UseNum
        {
            get { return _UseNum; }
            set { _UseNum = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonItem")]
    public class CommonItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as ITEM_TYPE.NONE to match the DefaultValue below, so an item with no ItemType
        /// field decodes as NONE.
        /// </summary>
        private ITEM_TYPE _ItemType = ITEM_TYPE.NONE;
        private int _ItemId = default(int);
        private int _ItemNum = default(int);
        private long _Ext = default(long);
        private global::ProtoBuf.IExtension extensionObject;

        public CommonItem() { }

        /// <summary>
        /// The enum is written as its underlying integer value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
        public ITEM_TYPE ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ItemNum
        {
            get { return _ItemNum; }
            set { _ItemNum = value; }
        }

        /// <summary>
        /// Ext is a 64-bit varint; a negative value also takes ten bytes, and 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Ext", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Ext
        {
            get { return _Ext; }
            set { _Ext = value; }
        }

        /// <summary>
        /// Same on-demand extension storage as the other two contracts, kept separately for each
        /// message instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
