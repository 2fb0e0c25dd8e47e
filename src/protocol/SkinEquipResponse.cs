/*
 * Returns the heroes changed by equipping a skin as a repeated CommonHero at protobuf field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkinEquipResponse")]
  public partial class SkinEquipResponse : global::ProtoBuf.IExtensible
  {
    public SkinEquipResponse() {}
    
    /// <summary>
    /// Created with the object and never replaced, so it is empty rather than null when no hero
    /// changed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonHero> _heroListUpdate = new global::System.Collections.Generic.List<CommonHero>();
    [global::ProtoBuf.ProtoMember(1, Name=@"heroListUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonHero> heroListUpdate
    {
      get { return _heroListUpdate; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
