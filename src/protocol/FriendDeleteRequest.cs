/*
 * Request whose single field is a string friend uid at tag 1, with the same layout as
 * FriendApplyRequest.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendDeleteRequest")]
  public partial class FriendDeleteRequest : global::ProtoBuf.IExtensible
  {
    public FriendDeleteRequest() {}
    
    /// <summary>
    /// A uid of "abc" goes out as key 0x0A, length 3, then its three UTF-8 bytes; an empty uid is
    /// skipped.
    /// </summary>
    private string _friendUid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string friendUid
    {
      get { return _friendUid; }
      set { _friendUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
