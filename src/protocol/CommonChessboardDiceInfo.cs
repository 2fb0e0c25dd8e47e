/*
 * Serialisable contract with an int GainNum, a bool IsTake and an int Id, numbered 1 to 3. The
 * wire names match the capitalised property names given in each ProtoMember attribute.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonChessboardDiceInfo")]
  public partial class CommonChessboardDiceInfo : global::ProtoBuf.IExtensible
  {
    public CommonChessboardDiceInfo() {}
    
    private int _GainNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GainNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int GainNum
    {
      get { return _GainNum; }
      set { _GainNum = value; }
    }
    /// <summary>
    /// IsTake is field 2, while Id comes last as field 3. protobuf-net writes fields in
    /// field-number order, not by how the properties read.
    /// </summary>
    private bool _IsTake = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsTake", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsTake
    {
      get { return _IsTake; }
      set { _IsTake = value; }
    }
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
