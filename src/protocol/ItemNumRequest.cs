/*
 * Holds a request message for one item, picked by type and id, that protobuf-net reads and writes
 * by the tag numbers on its members.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemNumRequest")]
  public partial class ItemNumRequest : global::ProtoBuf.IExtensible
  {
    public ItemNumRequest() {}
    
    private ITEM_TYPE _ItemType = ITEM_TYPE.NONE;
    /// <summary>
    /// Tag 1 is the wire contract; since ITEM_TYPE.NONE is the DefaultValue, a request with no type
    /// set sends no bytes for this field and decodes back as NONE.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
    public ITEM_TYPE ItemType
    {
      get { return _ItemType; }
      set { _ItemType = value; }
    }
    private int _ItemId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    /// <summary>
    /// Keeps fields with unknown tags so they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
