/*
 * Holds two int fields as a protobuf-net message, boxTypeId (1) and id (2). Both are
 * varint-encoded, and 0 is the omitted default.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonBoxInfo")]
  public partial class CommonBoxInfo : global::ProtoBuf.IExtensible
  {
    public CommonBoxInfo() {}
    
    private int _boxTypeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boxTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boxTypeId
    {
      get { return _boxTypeId; }
      set { _boxTypeId = value; }
    }
    /// <summary>
    /// id sits at field 2, so its key byte is (2 &lt;&lt; 3) | 0 = 0x10. For example, id = 5
    /// encodes as 0x10 0x05.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
