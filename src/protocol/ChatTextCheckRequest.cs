/*
 * Sends one text string under protobuf tag 1 as a request contract.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatTextCheckRequest")]
  public partial class ChatTextCheckRequest : global::ProtoBuf.IExtensible
  {
    public ChatTextCheckRequest() {}
    
    /// <summary>
    /// Starts empty to match DefaultValue, so an empty text is omitted and a reader gets an empty
    /// string back; other text travels as length-prefixed UTF-8.
    /// </summary>
    private string _text = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
