/*
 * Groups three integers, page, adornId and equipMedal, into a protobuf-net message with no
 * validation of their values. Each field is omitted on the wire when it equals zero, so a zero
 * value cannot be told apart from an absent one after decoding.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMedalAdorn")]
public class CommonMedalAdorn : global::ProtoBuf.IExtensible
{
  private int _page;
  private int _adornId;
  private int _equipMedal;
  /// <summary>
  /// Collects fields with unknown tags so a read-then-write round trip keeps them.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int page
  {
    get { return _page; }
    set { _page = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"adornId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int adornId
  {
    get { return _adornId; }
    set { _adornId = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equipMedal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int equipMedal
  {
    get { return _equipMedal; }
    set { _equipMedal = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
