/*
 * Pairs a medalId with a medalNum as a two-field protobuf-net message; both are plain ints written
 * as varints and omitted when zero, so an empty message decodes to 0 and 0.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMedal")]
public class CommonMedal : global::ProtoBuf.IExtensible
{
  private int _medalId;
  private int _medalNum;
  /// <summary>
  /// Keeps unrecognized fields so extra data from a sender is written back unchanged.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"medalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int medalId
  {
    get { return _medalId; }
    set { _medalId = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"medalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int medalNum
  {
    get { return _medalNum; }
    set { _medalNum = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
