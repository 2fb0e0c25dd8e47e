/*
 * Sends an int bubbleId and a repeated int heroIdList as tags 1 and 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBubbleEquipRequest")]
  public partial class BattleBubbleEquipRequest : global::ProtoBuf.IExtensible
  {
    public BattleBubbleEquipRequest() {}
    
    /// <summary>
    /// 0 is the default and is not written, so a bubbleId of 0 arrives as unset and reads back as
    /// 0.
    /// </summary>
    private int _bubbleId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bubbleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bubbleId
    {
      get { return _bubbleId; }
      set { _bubbleId = value; }
    }
    /// <summary>
    /// Unpacked repeated varints: heroIdList [10, 20, 30] becomes three tag-2 entries, 0x10 0x0A,
    /// 0x10 0x14, 0x10 0x1E. Duplicates are kept as sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _heroIdList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"heroIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> heroIdList
    {
      get { return _heroIdList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
