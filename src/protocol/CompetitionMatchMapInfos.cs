/*
 * Wraps a list of CompetitionMatchMapSingle messages as repeated field 1, the only declared field.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionMatchMapInfos")]
  public partial class CompetitionMatchMapInfos : global::ProtoBuf.IExtensible
  {
    public CompetitionMatchMapInfos() {}
    
    /// <summary>
    /// Exposed without a setter, so the list object itself never changes. Replacing its contents
    /// means Clear then Add, and deserialization adds to it the same way.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CompetitionMatchMapSingle> _infos = new global::System.Collections.Generic.List<CompetitionMatchMapSingle>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CompetitionMatchMapSingle> infos
    {
      get { return _infos; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
