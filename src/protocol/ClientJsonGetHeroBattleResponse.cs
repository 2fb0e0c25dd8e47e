/*
 * Returns a repeated list of CommonHeroBattle messages under protobuf tag 1 as a response
 * contract.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientJsonGetHeroBattleResponse")]
  public partial class ClientJsonGetHeroBattleResponse : global::ProtoBuf.IExtensible
  {
    public ClientJsonGetHeroBattleResponse() {}
    
    /// <summary>
    /// Getter-only list filled by Add or by deserialisation; an absent tag 1 leaves it empty rather
    /// than null, so callers can iterate without a null check.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonHeroBattle> _list = new global::System.Collections.Generic.List<CommonHeroBattle>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonHeroBattle> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
