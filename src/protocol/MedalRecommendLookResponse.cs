/*
 * Reply with one string field, medal, at tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalRecommendLookResponse")]
  public partial class MedalRecommendLookResponse : global::ProtoBuf.IExtensible
  {
    public MedalRecommendLookResponse() {}
    
    /// <summary>
    /// Defaults to "" and is sent only when non-empty. A null value is also not written, and
    /// reading such a message yields "".
    /// </summary>
    private string _medal = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"medal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string medal
    {
      get { return _medal; }
      set { _medal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
