/*
 * Returns an int takeNum at field 1 and a CommonUpdate at field 2. The Response envelope carries
 * this message at field 52.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceivePVEAwardResponse")]
  public partial class ReceivePVEAwardResponse : global::ProtoBuf.IExtensible
  {
    public ReceivePVEAwardResponse() {}
    
    /// <summary>
    /// takeNum is omitted when zero, so an explicit 0 and an absent field read back the same way.
    /// </summary>
    private int _takeNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"takeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int takeNum
    {
      get { return _takeNum; }
      set { _takeNum = value; }
    }
    /// <summary>
    /// commonUpdate is field 2 here, which gives key 0x12, and it is skipped while null.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
