/*
 * Response with one bool Success at tag 1 and an extension store for unknown fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionV2SignUpResponse")]
  public partial class CompetitionV2SignUpResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionV2SignUpResponse() {}
    
    /// <summary>
    /// Only true puts bytes on the wire. false is the DefaultValue and is dropped, so a reader sees
    /// false for both an explicit false and an empty payload.
    /// </summary>
    private bool _Success = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool Success
    {
      get { return _Success; }
      set { _Success = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
