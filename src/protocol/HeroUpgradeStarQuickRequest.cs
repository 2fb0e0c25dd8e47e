/*
 * Carries an int heroId (field 1) and a bool isUseUniversal (field 2) for protobuf-net. Unknown
 * incoming fields are kept in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroUpgradeStarQuickRequest")]
  public partial class HeroUpgradeStarQuickRequest : global::ProtoBuf.IExtensible
  {
    public HeroUpgradeStarQuickRequest() {}
    
    private int _heroId = default(int);
    /// <summary>
    /// A heroId of 0 equals the default and is not sent, so a receiver cannot tell 0 from an absent
    /// heroId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private bool _isUseUniversal = default(bool);
    /// <summary>
    /// Encoded as a 0/1 varint. False is the default and is omitted; only true is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isUseUniversal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isUseUniversal
    {
      get { return _isUseUniversal; }
      set { _isUseUniversal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
