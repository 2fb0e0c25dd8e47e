/*
 * Returns a list of CommonBattleBubble messages as field 1, the same shape as
 * BattleBubbleEquipResponse but under its own contract name.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBubbleListResponse")]
  public partial class BattleBubbleListResponse : global::ProtoBuf.IExtensible
  {
    public BattleBubbleListResponse() {}
    
    /// <summary>
    /// No setter exists, so callers fill the list with Add or AddRange rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonBattleBubble> _list = new global::System.Collections.Generic.List<CommonBattleBubble>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonBattleBubble> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
