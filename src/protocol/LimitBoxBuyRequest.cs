/*
 * Asks to buy one box by id and box type, both sent as optional two's-complement varints under
 * tags 1 and 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitBoxBuyRequest")]
  public partial class LimitBoxBuyRequest : global::ProtoBuf.IExtensible
  {
    public LimitBoxBuyRequest() {}
    
    private int _id = default(int);
    /// <summary>
    /// Tag numbers, not member order or names, identify the fields on the wire, so renumbering
    /// breaks decoding by the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A boxType of 0 is not written and reads back as 0.
    /// </summary>
    private int _boxType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boxType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boxType
    {
      get { return _boxType; }
      set { _boxType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
