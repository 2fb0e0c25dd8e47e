/*
 * Response wrapping one CompetitionPlayer at tag 1, written as a length-delimited nested message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionV2PlayerUpdateResponse")]
  public partial class CompetitionV2PlayerUpdateResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionV2PlayerUpdateResponse() {}
    
    /// <summary>
    /// Null when tag 1 is absent. A player that is present but has all-default fields still decodes
    /// to a non-null instance with empty strings and zeros.
    /// </summary>
    private CompetitionPlayer _Player = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CompetitionPlayer Player
    {
      get { return _Player; }
      set { _Player = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
