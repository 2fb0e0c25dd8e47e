/*
 * Sends a 64-bit battleId and an int heroId as tags 1 and 2, both optional varints.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBanRequest")]
  public partial class BattleBanRequest : global::ProtoBuf.IExtensible
  {
    public BattleBanRequest() {}
    
    /// <summary>
    /// Kept as a long, separate from the int heroId, so battle ids beyond 2,147,483,647 still fit.
    /// </summary>
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    /// <summary>
    /// A heroId of 0 equals the default and is omitted, so it arrives as an unset field and reads
    /// back as 0.
    /// </summary>
    private int _heroId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
