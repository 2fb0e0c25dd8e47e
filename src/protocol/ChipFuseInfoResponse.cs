/*
 * Returns a repeated list of CommonSpecialDrop messages under protobuf tag 1 as a response
 * contract.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChipFuseInfoResponse")]
  public partial class ChipFuseInfoResponse : global::ProtoBuf.IExtensible
  {
    public ChipFuseInfoResponse() {}
    
    /// <summary>
    /// Allocated with the object and not reassignable, so an empty response still yields an empty
    /// list; each element is encoded as its own tag 1 field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonSpecialDrop> _list = new global::System.Collections.Generic.List<CommonSpecialDrop>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonSpecialDrop> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
