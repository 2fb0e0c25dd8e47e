/*
 * Reply made of five integers and one flag in protobuf fields 1 to 6, each optional with a zero or
 * false default. No member computes anything; the class only maps wire fields to properties. Every
 * DefaultValue equals the type's default, so an instance built by the parameterless constructor
 * serializes to an empty message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnniversaryInfoResponse")]
  public partial class AnniversaryInfoResponse : global::ProtoBuf.IExtensible
  {
    public AnniversaryInfoResponse() {}
    
    /// <summary>
    /// Field 1, varint encoded. Each integer property here behaves the same way, and a zero is
    /// omitted when writing.
    /// </summary>
    private int _battleNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleNum
    {
      get { return _battleNum; }
      set { _battleNum = value; }
    }
    private int _taskAc = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskAc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int taskAc
    {
      get { return _taskAc; }
      set { _taskAc = value; }
    }
    private int _costCoinNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"costCoinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int costCoinNum
    {
      get { return _costCoinNum; }
      set { _costCoinNum = value; }
    }
    private int _drawNum = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"drawNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int drawNum
    {
      get { return _drawNum; }
      set { _drawNum = value; }
    }
    private int _takeIndex = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"takeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int takeIndex
    {
      get { return _takeIndex; }
      set { _takeIndex = value; }
    }
    /// <summary>
    /// Field 6 is a plain bool varint. False equals the DefaultValue, so only true is written, and
    /// a reply without field 6 reads as false.
    /// </summary>
    private bool _takeStatus = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"takeStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool takeStatus
    {
      get { return _takeStatus; }
      set { _takeStatus = value; }
    }
    /// <summary>
    /// Field numbers received from the peer that this class does not know are kept here rather than
    /// dropped. The holder is allocated lazily, the first time it is needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
