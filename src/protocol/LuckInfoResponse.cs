/*
 * Carries the current CommonLuck state as one optional sub-message under tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckInfoResponse")]
  public partial class LuckInfoResponse : global::ProtoBuf.IExtensible
  {
    public LuckInfoResponse() {}
    
    /// <summary>
    /// Null when the sender omits it; an empty payload decodes to a response whose luck is null, so
    /// callers should check before reading it.
    /// </summary>
    private CommonLuck _luck = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"luck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonLuck luck
    {
      get { return _luck; }
      set { _luck = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
