/*
 * Returns a repeated list of CommonChipFuseNoticeLog messages under protobuf tag 1 with a store
 * for unrecognised fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChipFuseNoticeLogResponse")]
  public partial class ChipFuseNoticeLogResponse : global::ProtoBuf.IExtensible
  {
    public ChipFuseNoticeLogResponse() {}
    
    /// <summary>
    /// Readers append entries in payload order; with no setter, reusing an instance across reads
    /// keeps earlier entries unless the list is cleared first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonChipFuseNoticeLog> _list = new global::System.Collections.Generic.List<CommonChipFuseNoticeLog>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonChipFuseNoticeLog> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
