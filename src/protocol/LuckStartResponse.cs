/*
 * Returns the outcome of starting as an optional CommonUpdate (tag 1) plus the CommonLuck state
 * (tag 2).
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckStartResponse")]
  public partial class LuckStartResponse : global::ProtoBuf.IExtensible
  {
    public LuckStartResponse() {}
    
    /// <summary>
    /// Each field is null unless its tag is present in the payload, so check both before use.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    private CommonLuck _luck = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"luck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonLuck luck
    {
      get { return _luck; }
      set { _luck = value; }
    }
    /// <summary>
    /// Stores fields with unknown tags; GetExtensionObject creates that store only when asked with
    /// createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
