/*
 * Tracks one task by id, with a count and a bool reward state, as protobuf-net fields 1 to 3. A
 * default instance (id 0, num 0, rewardState false) serializes to zero bytes, because every value
 * equals its DefaultValue.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonTaskDaily")]
  public partial class CommonTaskDaily : global::ProtoBuf.IExtensible
  {
    public CommonTaskDaily() {}
    
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Bool uses the Default data format, a one-byte varint. Only true is written, since false
    /// matches the DefaultValue.
    /// </summary>
    private bool _rewardState = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool rewardState
    {
      get { return _rewardState; }
      set { _rewardState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
