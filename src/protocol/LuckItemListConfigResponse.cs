/*
 * Carries the list of CommonLuckItem configuration entries, one tag-1 sub-message per element.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckItemListConfigResponse")]
  public partial class LuckItemListConfigResponse : global::ProtoBuf.IExtensible
  {
    public LuckItemListConfigResponse() {}
    
    /// <summary>
    /// Read-only reference created with the object; protobuf-net appends decoded entries, so
    /// decoding into a used instance keeps earlier entries and adds new ones after them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonLuckItem> _list = new global::System.Collections.Generic.List<CommonLuckItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonLuckItem> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
