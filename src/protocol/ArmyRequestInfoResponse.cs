/*
 * Returns a repeated list of CommonArmyRequestHelpInfo messages as field 1. The list exists from
 * construction, so callers never see null.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRequestInfoResponse")]
  public partial class ArmyRequestInfoResponse : global::ProtoBuf.IExtensible
  {
    public ArmyRequestInfoResponse() {}
    
    /// <summary>
    /// Readonly with only a getter, so protobuf-net fills this instance by appending. Deserializing
    /// into a reused object therefore adds to the entries already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonArmyRequestHelpInfo> _helpInfoList = new global::System.Collections.Generic.List<CommonArmyRequestHelpInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"helpInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArmyRequestHelpInfo> helpInfoList
    {
      get { return _helpInfoList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
