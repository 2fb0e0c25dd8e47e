/*
 * Returns two independent repeated lists, CommonExclusiveAwardTab entries under tag 1 and
 * CommonQQAwardCondition entries under tag 2. Nothing in this class pairs or counts one against
 * the other, so the lists may differ in length.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientJsonGetQQAwardResponse")]
  public partial class ClientJsonGetQQAwardResponse : global::ProtoBuf.IExtensible
  {
    public ClientJsonGetQQAwardResponse() {}
    
    /// <summary>
    /// Allocated with the object; tag 1 and tag 2 entries may interleave in a payload, and a reader
    /// appends each to its own list by tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonExclusiveAwardTab> _tabList = new global::System.Collections.Generic.List<CommonExclusiveAwardTab>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tabList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonExclusiveAwardTab> tabList
    {
      get { return _tabList; }
    }
    
    /// <summary>
    /// Empty rather than null when tag 2 is absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonQQAwardCondition> _conditionList = new global::System.Collections.Generic.List<CommonQQAwardCondition>();
    [global::ProtoBuf.ProtoMember(2, Name=@"conditionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonQQAwardCondition> conditionList
    {
      get { return _conditionList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
