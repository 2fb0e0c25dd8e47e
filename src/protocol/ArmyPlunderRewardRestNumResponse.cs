/*
 * Response with two integers, limitNum and num, in protobuf fields 1 and 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyPlunderRewardRestNumResponse")]
  public partial class ArmyPlunderRewardRestNumResponse : global::ProtoBuf.IExtensible
  {
    public ArmyPlunderRewardRestNumResponse() {}
    
    /// <summary>
    /// limitNum and num are independent fields. This class enforces no relation between them, such
    /// as num not exceeding limitNum.
    /// </summary>
    private int _limitNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitNum
    {
      get { return _limitNum; }
      set { _limitNum = value; }
    }
    /// <summary>
    /// Zero is the default, so a value of zero reads the same as an absent field 2.
    /// </summary>
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
