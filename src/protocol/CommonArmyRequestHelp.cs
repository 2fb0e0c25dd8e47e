/*
 * Each element of CommonArmyRequest.helpList is one of these protobuf-net messages, holding a
 * string uid in field 1 and a long unix in field 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArmyRequestHelp")]
  public partial class CommonArmyRequestHelp : global::ProtoBuf.IExtensible
  {
    public CommonArmyRequestHelp() {}
    
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// This is encoded as a plain varint. A value of 0 matches the declared default and is not
    /// written, so an absent field and an explicit 0 read back the same.
    /// </summary>
    private long _unix = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long unix
    {
      get { return _unix; }
      set { _unix = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
