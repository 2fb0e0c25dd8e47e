/*
 * A friend entry as a protobuf-net message with seventeen optional fields: an ONLINE_STATUS enum,
 * a BLUE_VIP_TYPE enum, two strings, three bools, three longs and seven ints. It shares several
 * properties with CommonArmyUser (name, headImage, headBoxId, vipLevel, the blue VIP fields and
 * uid), but under different field numbers. The two messages are therefore not wire-compatible even
 * where names match. Every initialiser equals its DefaultValue, so only changed values are
 * encoded.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonFriend")]
  public partial class CommonFriend : global::ProtoBuf.IExtensible
  {
    public CommonFriend() {}
    
    /// <summary>
    /// This field starts at ONLINE_STATUS.OFFLINE, which is also the declared default. OFFLINE is
    /// not written, and an absent field decodes as OFFLINE.
    /// </summary>
    private ONLINE_STATUS _onlineStatus = ONLINE_STATUS.OFFLINE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"onlineStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ONLINE_STATUS.OFFLINE)]
    public ONLINE_STATUS onlineStatus
    {
      get { return _onlineStatus; }
      set { _onlineStatus = value; }
    }
    /// <summary>
    /// loginUnix is a long varint at field 2 with key 0x10, and 0 is skipped.
    /// </summary>
    private long _loginUnix = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loginUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long loginUnix
    {
      get { return _loginUnix; }
      set { _loginUnix = value; }
    }
    /// <summary>
    /// isDND = true encodes as key 0x18 ((3 &lt;&lt; 3) | 0) followed by 0x01.
    /// </summary>
    private bool _isDND = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isDND", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isDND
    {
      get { return _isDND; }
      set { _isDND = value; }
    }
    /// <summary>
    /// name is field 4 here but field 2 in CommonArmyUser. Mapping between the two types has to go
    /// by property, since the raw field numbers differ.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private long _headImage = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long headImage
    {
      get { return _headImage; }
      set { _headImage = value; }
    }
    private int _headBoxId = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headBoxId
    {
      get { return _headBoxId; }
      set { _headBoxId = value; }
    }
    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// blueVipType, blueVipLevel and isBlueYearVip occupy fields 8 to 10 here, versus 12 to 14 in
    /// CommonArmyUser.
    /// </summary>
    private BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
    public BLUE_VIP_TYPE blueVipType
    {
      get { return _blueVipType; }
      set { _blueVipType = value; }
    }
    private int _blueVipLevel = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blueVipLevel
    {
      get { return _blueVipLevel; }
      set { _blueVipLevel = value; }
    }
    private bool _isBlueYearVip = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueYearVip
    {
      get { return _isBlueYearVip; }
      set { _isBlueYearVip = value; }
    }
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Fields 12 through 15 still take a one-byte key, because (15 &lt;&lt; 3) | 0 = 120 fits in
    /// seven bits.
    /// </summary>
    private int _maxRankId = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRankId
    {
      get { return _maxRankId; }
      set { _maxRankId = value; }
    }
    /// <summary>
    /// intimacy, relationship and relationshipRequest are plain int varints. Any negative value
    /// among them costs ten bytes under TwosComplement.
    /// </summary>
    private int _intimacy = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"intimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int intimacy
    {
      get { return _intimacy; }
      set { _intimacy = value; }
    }
    private bool _isSendCoin = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isSendCoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSendCoin
    {
      get { return _isSendCoin; }
      set { _isSendCoin = value; }
    }
    private int _relationship = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"relationship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int relationship
    {
      get { return _relationship; }
      set { _relationship = value; }
    }
    /// <summary>
    /// From field 16 on, the key needs two bytes: (16 &lt;&lt; 3) | 0 = 128 encodes as 0x80 0x01.
    /// relationshipRequest and relationshipDelUnix therefore each cost one extra byte when present.
    /// </summary>
    private int _relationshipRequest = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"relationshipRequest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int relationshipRequest
    {
      get { return _relationshipRequest; }
      set { _relationshipRequest = value; }
    }
    /// <summary>
    /// A long varint whose default, 0, is omitted. An absent relationshipDelUnix and an explicit 0
    /// read back identically.
    /// </summary>
    private long _relationshipDelUnix = default(long);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"relationshipDelUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long relationshipDelUnix
    {
      get { return _relationshipDelUnix; }
      set { _relationshipDelUnix = value; }
    }
    /// <summary>
    /// Unknown field numbers met while decoding are kept here and written back on re-encoding. The
    /// store is created only when GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
