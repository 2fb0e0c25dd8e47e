/*
 * Pairs a name string with an int dis in the CommonMysteryStoreLog message under tags 1 and 2.
 * protobuf-net reads and writes both.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMysteryStoreLog")]
  public partial class CommonMysteryStoreLog : global::ProtoBuf.IExtensible
  {
    public CommonMysteryStoreLog() {}
    
    /// <summary>
    /// name starts as an empty string, so a message lacking tag 1 gives an empty name rather than
    /// null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _dis = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dis
    {
      get { return _dis; }
      set { _dis = value; }
    }
    /// <summary>
    /// Holds tags outside this contract so they persist across a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
