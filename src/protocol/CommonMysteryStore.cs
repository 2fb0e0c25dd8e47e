/*
 * Describes one entry of the CommonMysteryStore message: an ITEM_TYPE, an int itemId and an int
 * price under tags 1 to 3.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMysteryStore")]
  public partial class CommonMysteryStore : global::ProtoBuf.IExtensible
  {
    public CommonMysteryStore() {}
    
    /// <summary>
    /// Starts at ITEM_TYPE.NONE, which is also the declared default. NONE is therefore not written,
    /// and a reader that finds no tag 1 gets NONE.
    /// </summary>
    private ITEM_TYPE _itemType = ITEM_TYPE.NONE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
    public ITEM_TYPE itemType
    {
      get { return _itemType; }
      set { _itemType = value; }
    }
    private int _itemId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    /// <summary>
    /// price is a signed int with no range check. A price of 0 equals the default and is not
    /// written, so it reads back as 0 all the same.
    /// </summary>
    private int _price = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
