/*
 * Returns two optional nested messages, a CommonUpdate under tag 1 and a CommonSpecialDrop under
 * tag 2. Each is null by default and is written only when set.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChipFuseConvertResponse")]
  public partial class ChipFuseConvertResponse : global::ProtoBuf.IExtensible
  {
    public ChipFuseConvertResponse() {}
    
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Only one value fits here; if tag 2 appears more than once in a payload, protobuf merges the
    /// occurrences into this single object rather than keeping several.
    /// </summary>
    private CommonSpecialDrop _specialDrop = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"specialDrop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonSpecialDrop specialDrop
    {
      get { return _specialDrop; }
      set { _specialDrop = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
