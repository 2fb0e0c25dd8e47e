/*
 * Three int fields as a protobuf-net message: conNum (1), id (2) and takeNum (3). Each is a
 * varint, and 0 is the skipped default.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonEventTask")]
  public partial class CommonEventTask : global::ProtoBuf.IExtensible
  {
    public CommonEventTask() {}
    
    /// <summary>
    /// conNum is field 1 even though id is declared as field 2. The numbers, not property order,
    /// fix the wire layout, so reordering the properties is harmless but renumbering is not.
    /// </summary>
    private int _conNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"conNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int conNum
    {
      get { return _conNum; }
      set { _conNum = value; }
    }
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// takeNum = 0 and a missing takeNum decode identically.
    /// </summary>
    private int _takeNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"takeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int takeNum
    {
      get { return _takeNum; }
      set { _takeNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
