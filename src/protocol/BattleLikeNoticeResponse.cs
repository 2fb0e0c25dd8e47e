/*
 * Carries a single optional string, Name, at tag 1 as a protobuf-net message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLikeNoticeResponse")]
  public partial class BattleLikeNoticeResponse : global::ProtoBuf.IExtensible
  {
    public BattleLikeNoticeResponse() {}
    
    /// <summary>
    /// Defaults to the empty string, which is not serialized, and an absent tag decodes to the same
    /// empty value.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
