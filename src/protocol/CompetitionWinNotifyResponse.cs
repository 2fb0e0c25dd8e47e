/*
 * Message with no declared fields: it serializes to zero bytes, and any fields a peer sends are
 * kept in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionWinNotifyResponse")]
  public partial class CompetitionWinNotifyResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionWinNotifyResponse() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
