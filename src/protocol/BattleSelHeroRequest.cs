/*
 * Carries heroId at tag 1 and skinId at tag 2 as optional int32 varints, with no battle id.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSelHeroRequest")]
  public partial class BattleSelHeroRequest : global::ProtoBuf.IExtensible
  {
    public BattleSelHeroRequest() {}
    
    /// <summary>
    /// Zero is the default and is omitted, so a hero id of 0 cannot be sent as distinct from no
    /// hero.
    /// </summary>
    private int _heroId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    /// <summary>
    /// Set independently of heroId, and nothing here checks that the pair is consistent.
    /// </summary>
    private int _skinId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skinId
    {
      get { return _skinId; }
      set { _skinId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
