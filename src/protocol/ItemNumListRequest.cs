/*
 * Sends one ITEM_TYPE value, field 1, through protobuf-net, with an extension slot for fields not
 * declared here.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemNumListRequest")]
  public partial class ItemNumListRequest : global::ProtoBuf.IExtensible
  {
    public ItemNumListRequest() {}
    
    /// <summary>
    /// ITEM_TYPE.NONE is the start value and the declared default, so it is not sent and an absent
    /// field reads as NONE.
    /// </summary>
    private ITEM_TYPE _ItemType = ITEM_TYPE.NONE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
    public ITEM_TYPE ItemType
    {
      get { return _ItemType; }
      set { _ItemType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
