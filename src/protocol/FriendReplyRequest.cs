/*
 * Request with a string uid at tag 1 and a bool isAgree at tag 2; its fields and tags match
 * FriendReplyRelationRequest exactly, so the two encode the same bytes for the same values.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendReplyRequest")]
  public partial class FriendReplyRequest : global::ProtoBuf.IExtensible
  {
    public FriendReplyRequest() {}
    
    private string _friendUid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string friendUid
    {
      get { return _friendUid; }
      set { _friendUid = value; }
    }
    /// <summary>
    /// A false answer is the default and leaves tag 2 off the wire, so it reads the same as an
    /// answer never set.
    /// </summary>
    private bool _isAgree = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isAgree
    {
      get { return _isAgree; }
      set { _isAgree = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
