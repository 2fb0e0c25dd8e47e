/*
 * Response holding a repeated list of CommonCostSurprisesInfo messages at tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CostSurprisesInfoResponse")]
  public partial class CostSurprisesInfoResponse : global::ProtoBuf.IExtensible
  {
    public CostSurprisesInfoResponse() {}
    
    /// <summary>
    /// A read-only list that deserialization appends to in wire order. Merging a second payload
    /// into the same instance adds its items after the first ones, and zero items encode as an
    /// empty message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonCostSurprisesInfo> _commonCostSurprisesInfo = new global::System.Collections.Generic.List<CommonCostSurprisesInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"commonCostSurprisesInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonCostSurprisesInfo> commonCostSurprisesInfo
    {
      get { return _commonCostSurprisesInfo; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
