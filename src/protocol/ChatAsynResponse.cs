/*
 * Pairs a chat channel type with one ChatInfo payload in a protobuf-net contract; the channel goes
 * out as an enum varint under tag 1 and the payload as a nested message under tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatAsynResponse")]
  public partial class ChatAsynResponse : global::ProtoBuf.IExtensible
  {
    public ChatAsynResponse() {}
    
    /// <summary>
    /// Starts as CHAT_Type.WORLD to match DefaultValue, so WORLD is omitted from the wire and a
    /// reader with no tag 1 gets WORLD back.
    /// </summary>
    private CHAT_Type _chatType = CHAT_Type.WORLD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(CHAT_Type.WORLD)]
    public CHAT_Type chatType
    {
      get { return _chatType; }
      set { _chatType = value; }
    }
    /// <summary>
    /// Null until set; a null chatInfo is not written, so consumers must check for null before use.
    /// </summary>
    private ChatInfo _chatInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chatInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatInfo chatInfo
    {
      get { return _chatInfo; }
      set { _chatInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
