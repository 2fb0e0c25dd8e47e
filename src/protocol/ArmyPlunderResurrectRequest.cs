/*
 * Request with the same two fields as ArmyPlunderResurrectInfoRequest: a boss id and a 64-bit
 * battle id in fields 1 and 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyPlunderResurrectRequest")]
  public partial class ArmyPlunderResurrectRequest : global::ProtoBuf.IExtensible
  {
    public ArmyPlunderResurrectRequest() {}
    
    /// <summary>
    /// Field numbers must match the peer's definition. Renaming the property does no harm, but
    /// changing the number 1 breaks decoding.
    /// </summary>
    private int _bossId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bossId
    {
      get { return _bossId; }
      set { _bossId = value; }
    }
    /// <summary>
    /// Long field; zero is the default and is skipped when writing.
    /// </summary>
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
