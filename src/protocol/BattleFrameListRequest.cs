/*
 * Describes a query as three optional varint fields: a 64-bit battleId at tag 1, an int32
 * startFrameId at tag 2 and an int32 limit at tag 3. Any field left at zero is omitted, so the
 * receiver cannot tell an explicit zero from a missing one.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleFrameListRequest")]
  public partial class BattleFrameListRequest : global::ProtoBuf.IExtensible
  {
    public BattleFrameListRequest() {}
    
    /// <summary>
    /// Encoded as a 64-bit varint, so ids above int.MaxValue round-trip intact.
    /// </summary>
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    private int _startFrameId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startFrameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int startFrameId
    {
      get { return _startFrameId; }
      set { _startFrameId = value; }
    }
    /// <summary>
    /// Zero is both the default and the value that an omitted tag yields, and no range is enforced
    /// here.
    /// </summary>
    private int _limit = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
