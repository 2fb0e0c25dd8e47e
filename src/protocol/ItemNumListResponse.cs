/*
 * Returns a repeated CommonItem list, field 1, through protobuf-net, and keeps unknown fields in
 * an extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemNumListResponse")]
  public partial class ItemNumListResponse : global::ProtoBuf.IExtensible
  {
    public ItemNumListResponse() {}
    
    /// <summary>
    /// Filled in place since it has no setter. Each item is one field-1 message appended on read,
    /// and an empty list sends nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonItem> _itemList = new global::System.Collections.Generic.List<CommonItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> itemList
    {
      get { return _itemList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
