/*
 * Describes a slot as a protobuf-net message with an int boxTypeId, an int slotId, a long getUnix
 * and a bool isOpen as fields 1 to 4. All fields are optional, and each default equals its
 * initialiser, so only non-default values are written.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonBoxSlotInfo")]
  public partial class CommonBoxSlotInfo : global::ProtoBuf.IExtensible
  {
    public CommonBoxSlotInfo() {}
    
    private int _boxTypeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boxTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boxTypeId
    {
      get { return _boxTypeId; }
      set { _boxTypeId = value; }
    }
    private int _slotId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    /// <summary>
    /// This is a long, unlike the int fields beside it, so values above int.MaxValue
    /// (2,147,483,647) fit here. The encoding is a varint either way.
    /// </summary>
    private long _getUnix = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"getUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long getUnix
    {
      get { return _getUnix; }
      set { _getUnix = value; }
    }
    /// <summary>
    /// isOpen = true encodes as 0x20 0x01, where the key is (4 &lt;&lt; 3) | 0 = 0x20. false is
    /// left out.
    /// </summary>
    private bool _isOpen = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isOpen
    {
      get { return _isOpen; }
      set { _isOpen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
