/*
 * Describes one hero entry as a protobuf-net message with ten fields: integers, two longs and one
 * flag. Each property is a bare field wrapper, so reads and writes go straight to the backing
 * fields with no range or sign checks. When writing, any field equal to its declared default of
 * zero or false is skipped. When reading, an absent field keeps the zero or false that its backing
 * field starts with.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonHero")]
public class CommonHero : global::ProtoBuf.IExtensible
{
  private int _HeroId;
  private int _Proficiency;
  private int _SkinId;
  private int _FightNum;
  private bool _IsBuy;
  private long _TestTimeUnix;
  private long _FreeTimeUnix;
  private int _StarLevel;
  private int _MedalPage;
  private int _AwakeLevel;
  /// <summary>
  /// Stores fields on unknown tags so they round-trip; protobuf-net creates it lazily through
  /// GetExtensionObject, so it is null on a freshly constructed hero.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int HeroId
  {
    get { return _HeroId; }
    set { _HeroId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Proficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int Proficiency
  {
    get { return _Proficiency; }
    set { _Proficiency = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int SkinId
  {
    get { return _SkinId; }
    set { _SkinId = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int FightNum
  {
    get { return _FightNum; }
    set { _FightNum = value; }
  }
  /// <summary>
  /// Uses the default bool format, so true goes out as a varint 1 and false is not written at all.
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(bool))]
  public bool IsBuy
  {
    get { return _IsBuy; }
    set { _IsBuy = value; }
  }
  /// <summary>
  /// A 64-bit value encoded as a plain varint, so positive values from 2^35 upward need six or more
  /// bytes, and negatives always cost ten.
  /// </summary>
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"TestTimeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long TestTimeUnix
  {
    get { return _TestTimeUnix; }
    set { _TestTimeUnix = value; }
  }
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FreeTimeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(long))]
  public long FreeTimeUnix
  {
    get { return _FreeTimeUnix; }
    set { _FreeTimeUnix = value; }
  }
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"StarLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int StarLevel
  {
    get { return _StarLevel; }
    set { _StarLevel = value; }
  }
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"MedalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int MedalPage
  {
    get { return _MedalPage; }
    set { _MedalPage = value; }
  }
  /// <summary>
  /// Tag 10 still fits in a one-byte key: 10 shifted left by three gives 0x50.
  /// </summary>
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"AwakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int AwakeLevel
  {
    get { return _AwakeLevel; }
    set { _AwakeLevel = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
