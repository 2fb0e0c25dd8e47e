/*
 * Request with one enum field, itemType at tag 1, written as a varint of the enum's numeric value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionRandHeroRequest")]
  public partial class CompetitionRandHeroRequest : global::ProtoBuf.IExtensible
  {
    public CompetitionRandHeroRequest() {}
    
    /// <summary>
    /// ITEM_TYPE.NONE is both the starting value and the DefaultValue, so a request left at NONE
    /// sends no field 1 and encodes to zero bytes.
    /// </summary>
    private ITEM_TYPE _itemType = ITEM_TYPE.NONE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
    public ITEM_TYPE itemType
    {
      get { return _itemType; }
      set { _itemType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
