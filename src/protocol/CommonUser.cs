/*
 * Bundles a player's profile and balances into one protobuf-net message of fifteen fields: a long,
 * a string, an enum, a bool and eleven ints. Every property simply stores what it is given, so
 * callers own any consistency between related values such as the VIP fields. Tags run 1 to 7 and
 * then 10 to 17, leaving 8 and 9 unmapped in this class. Data arriving on those tags lands in the
 * extension object rather than in a property.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonUser")]
public class CommonUser : global::ProtoBuf.IExtensible
{
  private long _headImage;
  /// <summary>
  /// Initialized to the empty string, matching its declared default, so a user decoded without a
  /// name field reads back as "" rather than null.
  /// </summary>
  private string _name = "";
  private int _level;
  private int _exp;
  private int _gold;
  private int _coin;
  private int _diam;
  private int _medalMoney;
  private int _headBoxId;
  private int _vipLevel;
  private int _rmb;
  /// <summary>
  /// Starts at the enum's zero value; the DefaultValue attribute names COMMON, so the field is
  /// written only when it differs from COMMON.
  /// </summary>
  private BLUE_VIP_TYPE _blueVipType;
  private int _blueVipLevel;
  private bool _isBlueYearVip;
  private int _chatBoxId;
  /// <summary>
  /// Receives fields on tags this class does not map, including 8 and 9, and is created only when
  /// protobuf-net requests it.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long headImage
  {
    get { return _headImage; }
    set { _headImage = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return _name; }
    set { _name = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int level
  {
    get { return _level; }
    set { _level = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int exp
  {
    get { return _exp; }
    set { _exp = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int gold
  {
    get { return _gold; }
    set { _gold = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int coin
  {
    get { return _coin; }
    set { _coin = value; }
  }
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int diam
  {
    get { return _diam; }
    set { _diam = value; }
  }
  /// <summary>
  /// Uses tag 10, whereas CommonUserMoney uses tag 8 for the same name. Bytes from one type decoded
  /// as the other keep gold, coin and diam, but medalMoney goes to the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"medalMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int medalMoney
  {
    get { return _medalMoney; }
    set { _medalMoney = value; }
  }
  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int headBoxId
  {
    get { return _headBoxId; }
    set { _headBoxId = value; }
  }
  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int vipLevel
  {
    get { return _vipLevel; }
    set { _vipLevel = value; }
  }
  [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int rmb
  {
    get { return _rmb; }
    set { _rmb = value; }
  }
  /// <summary>
  /// The enum goes out as a varint of its underlying integer value.
  /// </summary>
  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
  public BLUE_VIP_TYPE blueVipType
  {
    get { return _blueVipType; }
    set { _blueVipType = value; }
  }
  [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int blueVipLevel
  {
    get { return _blueVipLevel; }
    set { _blueVipLevel = value; }
  }
  /// <summary>
  /// From tag 16 on, the key needs two bytes: 16 shifted left by three is 128, which no longer fits
  /// in one varint byte.
  /// </summary>
  [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(bool))]
  public bool isBlueYearVip
  {
    get { return _isBlueYearVip; }
    set { _isBlueYearVip = value; }
  }
  [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"chatBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int chatBoxId
  {
    get { return _chatBoxId; }
    set { _chatBoxId = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
