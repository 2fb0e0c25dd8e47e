/*
 * Pairs an id with a buy count in a protobuf-net message. It uses the same field numbers and types
 * as CommonPassportShop, so the bytes of one decode as the other.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonSeasonShop")]
  public partial class CommonSeasonShop : global::ProtoBuf.IExtensible
  {
    public CommonSeasonShop() {}
    
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Zero is the default and is omitted on write, so a reader of an empty message sees buyNum 0,
    /// not an unset marker.
    /// </summary>
    private int _buyNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buyNum
    {
      get { return _buyNum; }
      set { _buyNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
