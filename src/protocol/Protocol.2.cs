/*
 * Defines four protobuf-net message contracts for hero luck: an info response and a refresh
 * response that carry a CommonHeroLuck, a draw request holding one ten-times flag, and a draw
 * response listing reward ids. The draw and refresh responses also carry a CommonUpdate in field
 * 2. Each class is partial and implements IExtensible, so protobuf-net can keep unrecognised
 * fields in a per-instance extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    #region WEB-AUX

  
  
  
    [global::ProtoBuf.ProtoContract(Name = @"HeroLuckInfoResponse")]
    [global::System.Serializable]
    public partial class HeroLuckInfoResponse : global::ProtoBuf.IExtensible
    {
        public HeroLuckInfoResponse() { }
        
        /// <summary>
        /// Field 1 is optional with a null default, so protobuf-net writes nothing while it is
        /// null, and a reader that receives no field 1 also sees null.
        /// </summary>
        private CommonHeroLuck _heroLuck;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroLuck", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonHeroLuck heroLuck
        {
            get { return _heroLuck; }
            set { _heroLuck = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true, which happens when
        /// unknown fields are read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation makes this reachable only through an IExtensible
        /// reference, not through the message's own members.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"HeroLuckDrawRequest")]
    [global::System.Serializable]
    public partial class HeroLuckDrawRequest : global::ProtoBuf.IExtensible
    {
        public HeroLuckDrawRequest() { }
        
        /// <summary>
        /// The false default is never written to the wire, so a sender leaving the flag false and
        /// an older sender that omits it look the same to the reader.
        /// </summary>
        private bool _isDrawTenTimes;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isDrawTenTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isDrawTenTimes
        {
            get { return _isDrawTenTimes; }
            set { _isDrawTenTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"HeroLuckDrawResponse")]
    [global::System.Serializable]
    public partial class HeroLuckDrawResponse : global::ProtoBuf.IExtensible
    {
        public HeroLuckDrawResponse() {}
        
        /// <summary>
        /// The list is readonly and has no setter, so deserialisation appends items to this
        /// instance and the property is never null. TwosComplement means plain varints, so a
        /// negative id costs ten bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _heroLuckRewardIdList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"heroLuckRewardIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> heroLuckRewardIdList
        {
            get { return _heroLuckRewardIdList; }
        }
  
        /// <summary>
        /// Optional and null by default; callers must null-check it before use.
        /// </summary>
        private CommonUpdate _commonUpdate;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"HeroLuckRefreshResponse")]
    [global::System.Serializable]
    public partial class HeroLuckRefreshResponse : global::ProtoBuf.IExtensible
    {
        public HeroLuckRefreshResponse() { }
        
        /// <summary>
        /// Same shape and field number as HeroLuckInfoResponse.heroLuck, so field 1 decodes the
        /// same way in both messages.
        /// </summary>
        private CommonHeroLuck _heroLuck;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroLuck", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonHeroLuck heroLuck
        {
            get { return _heroLuck; }
            set { _heroLuck = value; }
        }
        private CommonUpdate _commonUpdate;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        /// <summary>
        /// Kept separately for each message class, so extensions on one message do not affect
        /// another.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
