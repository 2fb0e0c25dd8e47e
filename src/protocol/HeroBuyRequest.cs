/*
 * Defines a three-field protobuf-net request: an int hero id under tag 1 plus ITEM_TYPE and
 * SHOP_TYPE enum values under tags 2 and 3. Each field is omitted on write while it equals its
 * declared default.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroBuyRequest")]
  public partial class HeroBuyRequest : global::ProtoBuf.IExtensible
  {
    public HeroBuyRequest() {}
    
    private int _heroId = default(int);
    /// <summary>
    /// Both enum fields lack initializers and start at their enum's zero value. They are skipped on
    /// write only while they equal ITEM_TYPE.NONE or SHOP_TYPE.SHOP_NORMAL respectively.
    /// </summary>
    private ITEM_TYPE _itemType;
    private SHOP_TYPE _shopType;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A heroId of zero equals the default and is not sent, so a receiver sees no field at all for
    /// hero 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
    public ITEM_TYPE itemType
    {
      get { return _itemType; }
      set { _itemType = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shopType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SHOP_TYPE.SHOP_NORMAL)]
    public SHOP_TYPE shopType
    {
      get { return _shopType; }
      set { _shopType = value; }
    }

    /// <summary>
    /// Keeps fields with undeclared tags so they survive being read and written again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
