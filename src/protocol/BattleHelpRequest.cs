/*
 * Pairs a 64-bit battleId (tag 1, varint) with a helpUid string (tag 2) in one protobuf-net
 * message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleHelpRequest")]
  public partial class BattleHelpRequest : global::ProtoBuf.IExtensible
  {
    public BattleHelpRequest() {}
    
    /// <summary>
    /// Left out of the wire form when zero.
    /// </summary>
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    /// <summary>
    /// Starts as the empty string rather than null, so unless a caller assigns null, a new or
    /// decoded object never holds null here. The empty default itself is not written.
    /// </summary>
    private string _helpUid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"helpUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string helpUid
    {
      get { return _helpUid; }
      set { _helpUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
