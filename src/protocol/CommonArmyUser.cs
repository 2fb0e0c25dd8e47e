/*
 * Describes one user entry as a protobuf-net message with fourteen optional fields numbered 1 to
 * 14: integers, longs, two strings, a BLUE_VIP_TYPE enum and a bool. Every field has a
 * DefaultValue equal to its initialiser. protobuf-net therefore writes only the fields that differ
 * from it, and a decoded instance keeps those same initial values for anything absent. Field
 * numbers, not property names, identify data on the wire, so renumbering breaks compatibility with
 * peers using the current numbers.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArmyUser")]
  public partial class CommonArmyUser : global::ProtoBuf.IExtensible
  {
    public CommonArmyUser() {}
    
    /// <summary>
    /// Every int and long member here uses TwosComplement, which is an ordinary varint. For
    /// example, 300 takes two bytes (0xAC 0x02), while any negative number takes ten because it is
    /// sign-extended to 64 bits.
    /// </summary>
    private int _commander = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commander", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int commander
    {
      get { return _commander; }
      set { _commander = value; }
    }
    /// <summary>
    /// Strings are length-delimited. For field 2 the key byte is (2 &lt;&lt; 3) | 2 = 0x12,
    /// followed by the UTF-8 byte length and the bytes. The empty string equals the default and is
    /// skipped.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// headImage is a long while headBoxId below is an int. Both encode as varints, so a small
    /// value costs the same bytes in either type.
    /// </summary>
    private long _headImage = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long headImage
    {
      get { return _headImage; }
      set { _headImage = value; }
    }
    private int _headBoxId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headBoxId
    {
      get { return _headBoxId; }
      set { _headBoxId = value; }
    }
    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    private int _rankId = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankId
    {
      get { return _rankId; }
      set { _rankId = value; }
    }
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _weekDevoteValue = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"weekDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weekDevoteValue
    {
      get { return _weekDevoteValue; }
      set { _weekDevoteValue = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _allDevoteValue = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"allDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int allDevoteValue
    {
      get { return _allDevoteValue; }
      set { _allDevoteValue = value; }
    }
    /// <summary>
    /// lastLogoutUnix is field 11 and has key byte (11 &lt;&lt; 3) | 0 = 0x58. Like the other
    /// longs, 0 is not written.
    /// </summary>
    private long _lastLogoutUnix = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lastLogoutUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastLogoutUnix
    {
      get { return _lastLogoutUnix; }
      set { _lastLogoutUnix = value; }
    }
    /// <summary>
    /// This field starts at BLUE_VIP_TYPE.COMMON and declares the same default. COMMON is therefore
    /// not written, and an absent field decodes as COMMON. Other members go out as their underlying
    /// integer value.
    /// </summary>
    private BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
    public BLUE_VIP_TYPE blueVipType
    {
      get { return _blueVipType; }
      set { _blueVipType = value; }
    }
    private int _blueVipLevel = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blueVipLevel
    {
      get { return _blueVipLevel; }
      set { _blueVipLevel = value; }
    }
    private bool _isBlueYearVip = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueYearVip
    {
      get { return _isBlueYearVip; }
      set { _isBlueYearVip = value; }
    }
    /// <summary>
    /// Holds unknown fields found while decoding. Extensible.GetExtensionObject creates it on first
    /// request only when createIfMissing is true; otherwise it can stay null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
