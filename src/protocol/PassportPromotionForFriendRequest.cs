/*
 * Names a target through one optional string, targetUid at field 1, which protobuf-net writes
 * length-prefixed under key 0x0A.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportPromotionForFriendRequest")]
  public partial class PassportPromotionForFriendRequest : global::ProtoBuf.IExtensible
  {
    public PassportPromotionForFriendRequest() {}
    
    /// <summary>
    /// The initial empty string is also the declared DefaultValue, so an unset targetUid produces
    /// an empty message of zero bytes.
    /// </summary>
    private string _targetUid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string targetUid
    {
      get { return _targetUid; }
      set { _targetUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
