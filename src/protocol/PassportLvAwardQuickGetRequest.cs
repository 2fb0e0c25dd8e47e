/*
 * Sends two optional ints, takeLv at field 1 and grade at field 2. Each goes out as a varint, and
 * protobuf-net skips either one when it is zero.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportLvAwardQuickGetRequest")]
  public partial class PassportLvAwardQuickGetRequest : global::ProtoBuf.IExtensible
  {
    public PassportLvAwardQuickGetRequest() {}
    
    /// <summary>
    /// A takeLv of 12 with grade 0 encodes as just 0x08 0x0C, two bytes in all, because the zero
    /// grade is dropped.
    /// </summary>
    private int _takeLv = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"takeLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int takeLv
    {
      get { return _takeLv; }
      set { _takeLv = value; }
    }
    /// <summary>
    /// grade uses key 0x10, so a grade of 1 adds 0x10 0x01 after takeLv.
    /// </summary>
    private int _grade = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
