#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
namespace protocol
{

    /// <summary>
    /// Every member here is optional, so a zero, false or empty-string value is not written. A
    /// reader that finds the field absent keeps the same value from the field initializer, so an
    /// unset field and a field set to its default read back the same.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonArmyRequestHelpInfo")]
    public class CommonArmyRequestHelpInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor gives protobuf-net a way to create an instance
        /// while reading.
        /// </summary>
        public CommonArmyRequestHelpInfo() {}
        
        /// <summary>
        /// The field starts as an empty string rather than null, matching DefaultValue(""), so an
        /// untouched instance writes nothing for field 1 and reads back "" rather than null.
        /// </summary>
        private string _uid = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private long _unix = default(long);
        /// <summary>
        /// TwosComplement is a plain varint: small positive values take one or two bytes, while any
        /// negative long takes the full ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long unix
        {
            get { return _unix; }
            set { _unix = value; }
        }

        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private long _headImage = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long headImage
        {
            get { return _headImage; }
            set { _headImage = value; }
        }

        private int _headBoxId = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headBoxId
        {
            get { return _headBoxId; }
            set { _headBoxId = value; }
        }

        private int _vipLevel = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }

        /// <summary>
        /// The field starts at the enum's zero value, while the DefaultValue attribute names
        /// COMMON. protobuf-net skips the field only when its value equals the attribute's value,
        /// so whether an untouched instance writes field 7 depends on COMMON being that zero value.
        /// </summary>
        private BLUE_VIP_TYPE _blueVipType = default(BLUE_VIP_TYPE);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
        public BLUE_VIP_TYPE blueVipType
        {
            get { return _blueVipType; }
            set { _blueVipType = value; }
        }

        private int _blueVipLevel = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blueVipLevel
        {
            get { return _blueVipLevel; }
            set { _blueVipLevel = value; }
        }

        private bool _isBlueYearVip = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBlueYearVip
        {
            get { return _isBlueYearVip; }
            set { _isBlueYearVip = value; }
        }
        /// <summary>
        /// This holds fields whose numbers the contract does not declare. GetExtensionObject
        /// creates it on demand when createIfMissing is true, and its contents are written back out
        /// on serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The three nested message members default to null and stay null when absent from the input,
    /// so readers must null-check armyRequest, commonUpdate and userLevelUpdate before use.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyRequestHelpResponse")]
    public class ArmyRequestHelpResponse : global::ProtoBuf.IExtensible
    {
        public ArmyRequestHelpResponse() {}
        
        private CommonArmyRequest _armyRequest = default(CommonArmyRequest);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armyRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonArmyRequest armyRequest
        {
            get { return _armyRequest; }
            set { _armyRequest = value; }
        }

        private CommonUpdate _commonUpdate = default(CommonUpdate);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }

        /// <summary>
        /// The list is read-only and created up front, so it is never null, and an empty list
        /// writes no field 3 records. Each element is written as its own tagged record.
        /// Deserializing appends to this same list, so merging into an instance that already has
        /// entries adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonArmyRequestHelpInfo> _helpInfoList = new global::System.Collections.Generic.List<CommonArmyRequestHelpInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"helpInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonArmyRequestHelpInfo> helpInfoList
        {
            get { return _helpInfoList; }
        }

        private CommonUserLevel _userLevelUpdate = default(CommonUserLevel);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userLevelUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUserLevel userLevelUpdate
        {
            get { return _userLevelUpdate; }
            set { _userLevelUpdate = value; }
        }
        /// <summary>
        /// This is the same kind of unknown-field store as in CommonArmyRequestHelpInfo, held
        /// separately for each reply instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS0618, CS3021, IDE1006
