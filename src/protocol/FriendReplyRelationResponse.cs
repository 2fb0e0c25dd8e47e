/*
 * Response returning one FriendRelationInfo sub-message at tag 1, with unknown tags kept in the
 * extension store.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendReplyRelationResponse")]
  public partial class FriendReplyRelationResponse : global::ProtoBuf.IExtensible
  {
    public FriendReplyRelationResponse() {}
    
    /// <summary>
    /// Null unless tag 1 was received; on write, a null value leaves the field out, so readers
    /// check for null before using it.
    /// </summary>
    private FriendRelationInfo _friendRelationInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendRelationInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendRelationInfo friendRelationInfo
    {
      get { return _friendRelationInfo; }
      set { _friendRelationInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
