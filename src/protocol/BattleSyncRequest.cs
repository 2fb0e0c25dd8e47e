/*
 * Sends a batch of BattleMsg records (repeated tag 2) together with a 64-bit battleId (tag 1).
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSyncRequest")]
  public partial class BattleSyncRequest : global::ProtoBuf.IExtensible
  {
    public BattleSyncRequest() {}
    
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    /// <summary>
    /// Each BattleMsg is written as its own length-prefixed tag-2 entry in list order, and decoding
    /// appends to this readonly list. An empty list puts only the battleId on the wire, and only if
    /// that id is nonzero.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleMsg> _msgs = new global::System.Collections.Generic.List<BattleMsg>();
    [global::ProtoBuf.ProtoMember(2, Name=@"msgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleMsg> msgs
    {
      get { return _msgs; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
