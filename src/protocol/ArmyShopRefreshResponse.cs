/*
 * Bundles three fields in tag order: a repeated CommonArmyShop list, an optional CommonUpdate
 * message and a 64-bit refreshUnix number. protobuf-net writes the list first, then the other two
 * whenever they differ from their defaults. An empty list contributes no bytes.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyShopRefreshResponse")]
  public partial class ArmyShopRefreshResponse : global::ProtoBuf.IExtensible
  {
    public ArmyShopRefreshResponse() {}
    
    private readonly global::System.Collections.Generic.List<CommonArmyShop> _list = new global::System.Collections.Generic.List<CommonArmyShop>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArmyShop> list
    {
      get { return _list; }
    }
    
    /// <summary>
    /// Null when the sender left field 2 out. Readers must check before use, since absence is not
    /// mapped to an empty instance.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Stored as a long with varint encoding, so values past the int range fit. 0 is the default
    /// and is omitted.
    /// </summary>
    private long _refreshUnix = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refreshUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long refreshUnix
    {
      get { return _refreshUnix; }
      set { _refreshUnix = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
