/*
 * Request carrying a single int Id at tag 1, plus an extension store for unknown fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionV2AwardRequest")]
  public partial class CompetitionV2AwardRequest : global::ProtoBuf.IExtensible
  {
    public CompetitionV2AwardRequest() {}
    
    /// <summary>
    /// An Id of 0 equals the DefaultValue and is skipped, so the encoded request is then empty.
    /// </summary>
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
