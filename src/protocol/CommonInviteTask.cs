/*
 * Describes one task entry of the CommonInviteTask message under tags 1 to 4: an id, a boxTaked
 * flag, and the num and limitNum ints. protobuf-net serializes it.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonInviteTask")]
  public partial class CommonInviteTask : global::ProtoBuf.IExtensible
  {
    public CommonInviteTask() {}
    
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// boxTaked defaults to false and is written only when true, so a message without tag 2 reads
    /// back as false.
    /// </summary>
    private bool _boxTaked = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boxTaked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool boxTaked
    {
      get { return _boxTaked; }
      set { _boxTaked = value; }
    }
    /// <summary>
    /// num and limitNum are independent, and nothing here stops num from passing limitNum. For
    /// example, num 7 with limitNum 5 round-trips as it is.
    /// </summary>
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _limitNum = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"limitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitNum
    {
      get { return _limitNum; }
      set { _limitNum = value; }
    }
    /// <summary>
    /// Stores unknown tags met during reading, so a later write of this object puts them back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
