/*
 * Describes one shop entry with six int fields, ItemId, ItemNum, Id, Pid, Type and TypeId,
 * numbered 1 to 6 in protobuf-net. All are optional varints defaulting to zero. A zero in any of
 * them is therefore indistinguishable on read from a field never sent, and code that must tell
 * those apart cannot use zero as a real value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonSuiShop")]
  public partial class CommonSuiShop : global::ProtoBuf.IExtensible
  {
    public CommonSuiShop() {}
    
    private int _ItemId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private int _ItemNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemNum
    {
      get { return _ItemNum; }
      set { _ItemNum = value; }
    }
    /// <summary>
    /// Id at field 3 is separate from ItemId at field 1. Both are plain ints, so nothing catches
    /// one being set in place of the other.
    /// </summary>
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Pid = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Pid
    {
      get { return _Pid; }
      set { _Pid = value; }
    }
    /// <summary>
    /// Type is a plain int here, not an enum, so any int is accepted and stored without range
    /// checks.
    /// </summary>
    private int _Type = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// TypeId is its own field 6, written independently of Type; setting one leaves the other
    /// unchanged.
    /// </summary>
    private int _TypeId = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"TypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TypeId
    {
      get { return _TypeId; }
      set { _TypeId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
