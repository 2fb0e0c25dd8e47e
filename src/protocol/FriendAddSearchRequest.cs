/*
 * Request with one string keyword at tag 1 for protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendAddSearchRequest")]
  public partial class FriendAddSearchRequest : global::ProtoBuf.IExtensible
  {
    public FriendAddSearchRequest() {}
    
    /// <summary>
    /// Initialized to the empty string; an empty keyword equals DefaultValue and is not written,
    /// and a null one is also skipped, so both arrive as empty.
    /// </summary>
    private string _keyword = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"keyword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string keyword
    {
      get { return _keyword; }
      set { _keyword = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
