/*
 * Pairs a bool isBuy (field 1) with an int id (field 2) as a protobuf-net message. An extension
 * slot carries any unrecognised fields through a read-write round trip.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArmyShop")]
  public partial class CommonArmyShop : global::ProtoBuf.IExtensible
  {
    public CommonArmyShop() {}
    
    /// <summary>
    /// Bools use DataFormat.Default, which is a one-byte varint after the 0x08 key. false equals
    /// the default and is omitted, so true is sent as 0x08 0x01.
    /// </summary>
    private bool _isBuy = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBuy
    {
      get { return _isBuy; }
      set { _isBuy = value; }
    }
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
