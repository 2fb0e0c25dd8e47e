/*
 * Returns bets as a repeated field 1 of CompetitionBetInfo messages, each encoded as its own
 * embedded entry.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionBetInfoResponse")]
  public partial class CompetitionBetInfoResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionBetInfoResponse() {}
    
    /// <summary>
    /// Getter-only and readonly, so callers fill it with Add and decoding appends to the list
    /// already there. Zero bets produce an empty message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CompetitionBetInfo> _infos = new global::System.Collections.Generic.List<CompetitionBetInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CompetitionBetInfo> infos
    {
      get { return _infos; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
