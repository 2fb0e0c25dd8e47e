/*
 * Returns a repeated list of ChatInfo messages under protobuf tag 1, each entry written as its own
 * length-prefixed field.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatListResponse")]
  public partial class ChatListResponse : global::ProtoBuf.IExtensible
  {
    public ChatListResponse() {}
    
    /// <summary>
    /// Created once and exposed without a setter, so callers fill it with Add and a deserialiser
    /// appends into it; zero entries decode as an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatInfo> _list = new global::System.Collections.Generic.List<ChatInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatInfo> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
