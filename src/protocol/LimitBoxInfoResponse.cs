/*
 * Carries the list of commonLimitBox entries, each written as its own tag-1 sub-message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitBoxInfoResponse")]
  public partial class LimitBoxInfoResponse : global::ProtoBuf.IExtensible
  {
    public LimitBoxInfoResponse() {}
    
    /// <summary>
    /// Never null because it is created with the object; an empty list writes nothing, and decoding
    /// appends to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<commonLimitBox> _list = new global::System.Collections.Generic.List<commonLimitBox>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<commonLimitBox> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
