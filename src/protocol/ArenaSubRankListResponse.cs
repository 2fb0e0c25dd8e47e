/*
 * Response carrying ranking entries as a repeated CommonArenaRank in field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaSubRankListResponse")]
  public partial class ArenaSubRankListResponse : global::ProtoBuf.IExtensible
  {
    public ArenaSubRankListResponse() {}
    
    /// <summary>
    /// This read-only reference is filled in place during deserialization, in wire order. An empty
    /// reply leaves it empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonArenaRank> _rankList = new global::System.Collections.Generic.List<CommonArenaRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArenaRank> rankList
    {
      get { return _rankList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
