/*
 * Carries, as a protobuf-net message, an integer goodId in field 1 and a repeated list of
 * CommonArmyRequestHelp messages in field 2. protobuf-net reads and writes it through the
 * attributes. The extension object keeps any fields this class does not declare, so they survive a
 * decode and re-encode.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArmyRequest")]
  public partial class CommonArmyRequest : global::ProtoBuf.IExtensible
  {
    public CommonArmyRequest() {}
    
    private int _goodId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodId
    {
      get { return _goodId; }
      set { _goodId = value; }
    }
    /// <summary>
    /// The list property has a getter only. protobuf-net appends decoded elements to this existing
    /// instance, so entries added before deserialising remain at the front.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonArmyRequestHelp> _helpList = new global::System.Collections.Generic.List<CommonArmyRequestHelp>();
    [global::ProtoBuf.ProtoMember(2, Name=@"helpList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArmyRequestHelp> helpList
    {
      get { return _helpList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
