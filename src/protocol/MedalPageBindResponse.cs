/*
 * Holds a reply of three protobuf fields: a repeated CommonHero list, an optional CommonMedalPage
 * and a repeated CommonMedalAdorn list. Both lists are created once and exposed without a setter,
 * so protobuf-net fills them by adding items as it deserializes.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalPageBindResponse")]
  public partial class MedalPageBindResponse : global::ProtoBuf.IExtensible
  {
    public MedalPageBindResponse() {}
    
    /// <summary>
    /// Callers can only clear or add to this list. An empty list writes nothing on the wire, so an
    /// empty field and an absent one read back the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonHero> _heroListUpdate = new global::System.Collections.Generic.List<CommonHero>();
    [global::ProtoBuf.ProtoMember(1, Name=@"heroListUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonHero> heroListUpdate
    {
      get { return _heroListUpdate; }
    }
    
    /// <summary>
    /// Null is not written. A reply without tag 2 leaves this null.
    /// </summary>
    private CommonMedalPage _commonMedalPage = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonMedalPage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage
    {
      get { return _commonMedalPage; }
      set { _commonMedalPage = value; }
    }
    private readonly global::System.Collections.Generic.List<CommonMedalAdorn> _commonMedalAdornList = new global::System.Collections.Generic.List<CommonMedalAdorn>();
    [global::ProtoBuf.ProtoMember(3, Name=@"commonMedalAdornList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonMedalAdorn> commonMedalAdornList
    {
      get { return _commonMedalAdornList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
