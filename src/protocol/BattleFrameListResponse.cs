/*
 * Returns a batch of BattleSyncResponse messages under repeated tag 1, plus a bool at tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleFrameListResponse")]
  public partial class BattleFrameListResponse : global::ProtoBuf.IExtensible
  {
    public BattleFrameListResponse() {}
    
    /// <summary>
    /// The field is readonly and has only a getter, so protobuf-net deserializes by appending each
    /// tag-1 element to this existing list. The list is never null, and decoding into a reused
    /// instance adds to what it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleSyncResponse> _frameList = new global::System.Collections.Generic.List<BattleSyncResponse>();
    [global::ProtoBuf.ProtoMember(1, Name=@"frameList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleSyncResponse> frameList
    {
      get { return _frameList; }
    }
    
    /// <summary>
    /// Written only when true, and a missing tag reads as false.
    /// </summary>
    private bool _isEnd = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isEnd
    {
      get { return _isEnd; }
      set { _isEnd = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
