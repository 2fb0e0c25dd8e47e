/*
 * Holds one frame's worth of battle messages as a protobuf-net contract: an integer frame id under
 * tag 1 and a repeated list of BattleMsg under tag 2, plus a slot for fields this class does not
 * know.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSyncResponse")]
  public partial class BattleSyncResponse : global::ProtoBuf.IExtensible
  {
    public BattleSyncResponse() {}
    
    /// <summary>
    /// Because DefaultValue matches the initial 0, protobuf-net leaves a zero FrameId off the wire,
    /// and a reader that finds no tag 1 sees 0.
    /// </summary>
    private int _FrameId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FrameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int FrameId
    {
      get { return _FrameId; }
      set { _FrameId = value; }
    }
    /// <summary>
    /// Readonly and getter-only, so deserialisation appends into this instance; a list with no
    /// entries writes nothing for tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleMsg> _msgs = new global::System.Collections.Generic.List<BattleMsg>();
    [global::ProtoBuf.ProtoMember(2, Name=@"msgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleMsg> msgs
    {
      get { return _msgs; }
    }
    
    /// <summary>
    /// Kept for IExtensible so fields with unrecognised tags survive a read and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
