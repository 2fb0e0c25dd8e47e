/*
 * Describes which chat messages to fetch: a channel type, a private uid string, and an integer
 * start and end pair, under tags 1 to 4. Every field is optional and carries a DefaultValue equal
 * to its initial value, so protobuf-net writes only fields changed from WORLD, the empty string or
 * zero.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatListRequest")]
  public partial class ChatListRequest : global::ProtoBuf.IExtensible
  {
    public ChatListRequest() {}
    
    /// <summary>
    /// WORLD doubles as the wire default, so requests for that channel send no tag 1 at all.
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
    /// Sent as a length-prefixed UTF-8 string under tag 2; the empty initial value is left off the
    /// wire.
    /// </summary>
    private string _privateUid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"privateUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string privateUid
    {
      get { return _privateUid; }
      set { _privateUid = value; }
    }
    /// <summary>
    /// start and end are independent ints; nothing here checks that start is at most end or that
    /// either is non-negative. A negative value is still valid but encodes as a ten-byte varint
    /// under TwosComplement.
    /// </summary>
    private int _start = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int start
    {
      get { return _start; }
      set { _start = value; }
    }
    private int _end = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int end
    {
      get { return _end; }
      set { _end = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
