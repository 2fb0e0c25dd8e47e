/*
 * Returns a repeated list of CommonPassportShop entries at field 1. The Response envelope carries
 * this message at field 180.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportShopInfoResponse")]
  public partial class PassportShopInfoResponse : global::ProtoBuf.IExtensible
  {
    public PassportShopInfoResponse() {}
    
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net appends decoded items to it.
    /// Each item goes out as its own key 0x0A record, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonPassportShop> _list = new global::System.Collections.Generic.List<CommonPassportShop>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonPassportShop> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
