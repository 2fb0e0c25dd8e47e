/*
 * Returns a repeated list of CommonLimitDis messages under protobuf tag 1 with a store for
 * unrecognised fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientJsonGetLimitDisResponse")]
  public partial class ClientJsonGetLimitDisResponse : global::ProtoBuf.IExtensible
  {
    public ClientJsonGetLimitDisResponse() {}
    
    /// <summary>
    /// Each CommonLimitDis is written as a separate length-prefixed tag 1 entry; the list object
    /// itself stays the same for the instance's lifetime.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonLimitDis> _list = new global::System.Collections.Generic.List<CommonLimitDis>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonLimitDis> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
