/*
 * Wraps the single item returned for an item-number request; protobuf-net nests the CommonItem as
 * a length-prefixed sub-message under tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemNumResponse")]
  public partial class ItemNumResponse : global::ProtoBuf.IExtensible
  {
    public ItemNumResponse() {}
    
    /// <summary>
    /// Stays null until set or read from the wire, and a null item is not written, so callers must
    /// null-check it.
    /// </summary>
    private CommonItem _item = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
