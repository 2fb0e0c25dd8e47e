/*
 * Returns a repeated list of CommonFriend messages as field 1 and nothing else.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyUserOnlineListResponse")]
  public partial class ArmyUserOnlineListResponse : global::ProtoBuf.IExtensible
  {
    public ArmyUserOnlineListResponse() {}
    
    /// <summary>
    /// Created once and never replaced, so entries persist across reuse of the same instance until
    /// they are removed. Decoding into a reused instance appends.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonFriend> _list = new global::System.Collections.Generic.List<CommonFriend>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonFriend> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
