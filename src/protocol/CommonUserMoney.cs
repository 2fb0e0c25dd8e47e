/*
 * Carries four balance integers as a protobuf-net message whose gold, coin and diam tags, 5 to 7,
 * match the same-named fields of CommonUser. medalMoney uses tag 8 here, so reading a CommonUser
 * payload into this type fills the first three values and leaves medalMoney at zero. CommonUser's
 * tag 10 is kept in the extension object instead.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonUserMoney")]
public class CommonUserMoney : global::ProtoBuf.IExtensible
{
  private int _gold;
  private int _coin;
  private int _diam;
  private int _medalMoney;
  /// <summary>
  /// Null until protobuf-net first needs it to hold unknown fields, such as tag 10 from a
  /// CommonUser payload.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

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
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"medalMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int medalMoney
  {
    get { return _medalMoney; }
    set { _medalMoney = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
