/*
 * Sends one integer named Confirm as field 1. Its capitalized spelling is kept in the wire name
 * given by the contract.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AstrologyAwardRequest")]
  public partial class AstrologyAwardRequest : global::ProtoBuf.IExtensible
  {
    public AstrologyAwardRequest() {}
    
    /// <summary>
    /// Any int is accepted here. Only nonzero values are serialized, since 0 matches the declared
    /// default.
    /// </summary>
    private int _Confirm = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Confirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Confirm
    {
      get { return _Confirm; }
      set { _Confirm = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
