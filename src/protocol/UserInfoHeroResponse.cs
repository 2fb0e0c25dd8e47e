namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoHeroResponse")]
  public partial class UserInfoHeroResponse : global::ProtoBuf.IExtensible
  {
    public UserInfoHeroResponse() {}
    
    /// <summary>
    /// The list is getter-only and starts empty. Decoding appends to it, so an empty reply gives an
    /// empty list rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonInfoHero> _list = new global::System.Collections.Generic.List<CommonInfoHero>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonInfoHero> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
