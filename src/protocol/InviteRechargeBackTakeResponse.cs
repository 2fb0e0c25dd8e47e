/*
 * Returns one nested CommonUpdate at field 1 through protobuf-net. Unknown fields read into it are
 * kept in the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteRechargeBackTakeResponse")]
  public partial class InviteRechargeBackTakeResponse : global::ProtoBuf.IExtensible
  {
    public InviteRechargeBackTakeResponse() {}
    
    private CommonUpdate _commonUpdate = null;
    /// <summary>
    /// Null is the default: it is not written when null, and a reply without field 1 leaves it
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
