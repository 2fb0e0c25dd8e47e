/*
 * Sends one integer slotId as field 1, the same layout as BattleBoxAwardRequest.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBoxSlotOpenRequest")]
  public partial class BattleBoxSlotOpenRequest : global::ProtoBuf.IExtensible
  {
    public BattleBoxSlotOpenRequest() {}
    
    /// <summary>
    /// Field number 1 is the wire identity. Renaming the property leaves the encoding unchanged,
    /// but changing the tag breaks compatibility with peers.
    /// </summary>
    private int _slotId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
