/*
 * Pairs a string name (field 1) with an int dropId (field 2) as a protobuf-net message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonChipFuseNoticeLog")]
  public partial class CommonChipFuseNoticeLog : global::ProtoBuf.IExtensible
  {
    public CommonChipFuseNoticeLog() {}
    
    /// <summary>
    /// The empty-string initialiser is also the declared default. An unset name is therefore not
    /// written, and it decodes back as "" rather than null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// dropId is a varint, and 0 is treated as absent on the wire.
    /// </summary>
    private int _dropId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dropId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dropId
    {
      get { return _dropId; }
      set { _dropId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
