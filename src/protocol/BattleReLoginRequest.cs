/*
 * Holds a single 64-bit battleId at tag 1, the same layout as BattleLoginRequest.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleReLoginRequest")]
  public partial class BattleReLoginRequest : global::ProtoBuf.IExtensible
  {
    public BattleReLoginRequest() {}
    
    /// <summary>
    /// Left out on write when zero, so an unset id and an id of 0 both read back as 0.
    /// </summary>
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
