/*
 * Returns a repeated CommonRechargeBackReward list, field 1, through protobuf-net, with an
 * extension object for undeclared fields.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteRechargeBackInfoResponse")]
  public partial class InviteRechargeBackInfoResponse : global::ProtoBuf.IExtensible
  {
    public InviteRechargeBackInfoResponse() {}
    
    /// <summary>
    /// With no setter, callers change the contents, not the list. Received rewards are appended,
    /// and an empty list writes no field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonRechargeBackReward> _list = new global::System.Collections.Generic.List<CommonRechargeBackReward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonRechargeBackReward> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
