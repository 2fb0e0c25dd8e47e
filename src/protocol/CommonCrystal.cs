/*
 * Holds two int fields as a protobuf-net message, Id (1) and IsBuy (2). Both are varint-encoded
 * and omitted when 0.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonCrystal")]
  public partial class CommonCrystal : global::ProtoBuf.IExtensible
  {
    public CommonCrystal() {}
    
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// IsBuy is typed int rather than bool, so the wire carries any integer value, not only 0 and
    /// 1.
    /// </summary>
    private int _IsBuy = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int IsBuy
    {
      get { return _IsBuy; }
      set { _IsBuy = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
