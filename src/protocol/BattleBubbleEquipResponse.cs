/*
 * Returns a list of CommonBattleBubble messages under tag 1 as a single repeated field.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBubbleEquipResponse")]
  public partial class BattleBubbleEquipResponse : global::ProtoBuf.IExtensible
  {
    public BattleBubbleEquipResponse() {}
    
    /// <summary>
    /// The list starts empty and is filled by appending during decode, so a response with no
    /// bubbles yields an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonBattleBubble> _commonBattleBubbleList = new global::System.Collections.Generic.List<CommonBattleBubble>();
    [global::ProtoBuf.ProtoMember(1, Name=@"commonBattleBubbleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonBattleBubble> commonBattleBubbleList
    {
      get { return _commonBattleBubbleList; }
    }
    
    /// <summary>
    /// Stores unknown tags for later re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
