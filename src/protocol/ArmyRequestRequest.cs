/*
 * Sends one integer armyGoodId as protobuf field 1 with varint encoding.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRequestRequest")]
  public partial class ArmyRequestRequest : global::ProtoBuf.IExtensible
  {
    public ArmyRequestRequest() {}
    
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative value such as -1 costs ten bytes. 0 is
    /// the default and is not written at all.
    /// </summary>
    private int _armyGoodId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armyGoodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int armyGoodId
    {
      get { return _armyGoodId; }
      set { _armyGoodId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
