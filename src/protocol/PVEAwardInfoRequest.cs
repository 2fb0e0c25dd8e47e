/*
 * Request with one bool, isTeam, at tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PVEAwardInfoRequest")]
  public partial class PVEAwardInfoRequest : global::ProtoBuf.IExtensible
  {
    public PVEAwardInfoRequest() {}
    
    /// <summary>
    /// False matches the DefaultValue and is not written, so a request for false is an empty
    /// message. True is sent as a one-byte varint 1.
    /// </summary>
    private bool _isTeam = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isTeam
    {
      get { return _isTeam; }
      set { _isTeam = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
