/*
 * Request carrying one COST_SURPRISES_TYPE enum at tag 1, encoded as a varint of its numeric
 * value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CostSurprisesAwardRequest")]
  public partial class CostSurprisesAwardRequest : global::ProtoBuf.IExtensible
  {
    public CostSurprisesAwardRequest() {}
    
    /// <summary>
    /// The field starts at COST_SURPRISES_TYPE.NOO, which is also the DefaultValue, so leaving type
    /// unset sends an empty message.
    /// </summary>
    private COST_SURPRISES_TYPE _type = COST_SURPRISES_TYPE.NOO;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(COST_SURPRISES_TYPE.NOO)]
    public COST_SURPRISES_TYPE type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
