/*
 * Reply holding an optional CommonUpdate, a repeated CommonArmyRedLog list and a getState enum, in
 * protobuf fields 1 to 3.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRedGetResponse")]
  public partial class ArmyRedGetResponse : global::ProtoBuf.IExtensible
  {
    public ArmyRedGetResponse() {}
    
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Read-only list appended to during deserialization, so it is empty rather than null when no
    /// log entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonArmyRedLog> _list = new global::System.Collections.Generic.List<CommonArmyRedLog>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArmyRedLog> list
    {
      get { return _list; }
    }
    
    /// <summary>
    /// The initial and default value is ARMY_RED_GET_STATE.ALEADY_GET. A reply without field 3
    /// therefore reads as ALEADY_GET, and that value is never written when serializing.
    /// </summary>
    private ARMY_RED_GET_STATE _getState = ARMY_RED_GET_STATE.ALEADY_GET;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"getState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ARMY_RED_GET_STATE.ALEADY_GET)]
    public ARMY_RED_GET_STATE getState
    {
      get { return _getState; }
      set { _getState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
