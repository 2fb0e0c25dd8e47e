/*
 * Returns a repeated list of CommonSuiShop messages under protobuf tag 1, plus a store for
 * unrecognised fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientJsonGetSuiShopResponse")]
  public partial class ClientJsonGetSuiShopResponse : global::ProtoBuf.IExtensible
  {
    public ClientJsonGetSuiShopResponse() {}
    
    /// <summary>
    /// No setter exists, so callers Add to it; if no tag 1 entries arrive the list stays empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonSuiShop> _list = new global::System.Collections.Generic.List<CommonSuiShop>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonSuiShop> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
