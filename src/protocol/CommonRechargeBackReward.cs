/*
 * Holds a back reward as an id and a name string in a protobuf-net message, the id as varint field
 * 1 and the name as string field 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonRechargeBackReward")]
  public partial class CommonRechargeBackReward : global::ProtoBuf.IExtensible
  {
    public CommonRechargeBackReward() {}
    
    private int _backRewardId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"backRewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int backRewardId
    {
      get { return _backRewardId; }
      set { _backRewardId = value; }
    }
    /// <summary>
    /// Defaults to empty, matching the DefaultValue attribute. An empty name costs no bytes, and a
    /// missing field 2 reads back as empty rather than null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Lazily holds unrecognised fields; GetExtensionObject creates it only when asked with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
