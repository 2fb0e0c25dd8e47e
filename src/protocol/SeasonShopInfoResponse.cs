/*
 * Lists season shops in a protobuf-net reply as a repeated CommonSeasonShop at field 1, kept in
 * arrival order.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeasonShopInfoResponse")]
  public partial class SeasonShopInfoResponse : global::ProtoBuf.IExtensible
  {
    public SeasonShopInfoResponse() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so it is never null and deserialization appends into
    /// it; callers add or clear items instead of replacing the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonSeasonShop> _list = new global::System.Collections.Generic.List<CommonSeasonShop>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonSeasonShop> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
