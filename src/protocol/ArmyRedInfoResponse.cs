/*
 * Response holding a repeated CommonArmyRedLog list as protobuf field 1 and nothing else.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRedInfoResponse")]
  public partial class ArmyRedInfoResponse : global::ProtoBuf.IExtensible
  {
    public ArmyRedInfoResponse() {}
    
    /// <summary>
    /// Getter only: the list exists from construction, and deserialization appends entries to it in
    /// wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonArmyRedLog> _list = new global::System.Collections.Generic.List<CommonArmyRedLog>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArmyRedLog> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
