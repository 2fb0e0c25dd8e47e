/*
 * Returns a nested CommonUpdate (field 1) and a repeated CommonHero list (field 2) through
 * protobuf-net, with an extension slot for undeclared fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroUpgradeStarQuickResponse")]
  public partial class HeroUpgradeStarQuickResponse : global::ProtoBuf.IExtensible
  {
    public HeroUpgradeStarQuickResponse() {}
    
    private CommonUpdate _commonUpdate = null;
    /// <summary>
    /// Null by default, and omitted on write while null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Exposed without a setter, so the list instance never changes. Each CommonHero is written as
    /// its own length-prefixed field-2 entry, and deserializing appends to any existing items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonHero> _HeroListUpdate = new global::System.Collections.Generic.List<CommonHero>();
    [global::ProtoBuf.ProtoMember(2, Name=@"HeroListUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonHero> HeroListUpdate
    {
      get { return _HeroListUpdate; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
