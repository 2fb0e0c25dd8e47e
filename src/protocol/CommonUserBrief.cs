/*
 * Summarises a user in four optional protobuf-net fields: name and uid as strings, headImage as a
 * long and headBoxId as an int. Both strings start empty and both numbers start at zero, matching
 * their DefaultValue attributes, so a brief with only a name set serializes to just field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonUserBrief")]
  public partial class CommonUserBrief : global::ProtoBuf.IExtensible
  {
    public CommonUserBrief() {}
    
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// A long varint, so values beyond the int range are allowed here, whereas headBoxId at field 3
    /// is limited to int.
    /// </summary>
    private long _headImage = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long headImage
    {
      get { return _headImage; }
      set { _headImage = value; }
    }
    private int _headBoxId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headBoxId
    {
      get { return _headBoxId; }
      set { _headBoxId = value; }
    }
    /// <summary>
    /// uid is carried as a string at field 4. Field order in the class has no effect on decoding,
    /// since fields are matched by number.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
