/*
 * Request with a name string in field 1 and an IsUseDiam flag in field 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyCreateRequest")]
  public partial class ArmyCreateRequest : global::ProtoBuf.IExtensible
  {
    public ArmyCreateRequest() {}
    
    /// <summary>
    /// Empty by default and not written when empty, so the receiver sees an empty name whether it
    /// was cleared or never set.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Only true is serialized; false is the default and leaves field 2 out.
    /// </summary>
    private bool _IsUseDiam = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsUseDiam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsUseDiam
    {
      get { return _IsUseDiam; }
      set { _IsUseDiam = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
