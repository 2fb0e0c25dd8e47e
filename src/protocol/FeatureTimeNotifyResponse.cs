/*
 * Message wrapping a single CommonFeatureTime at tag 1 for protobuf-net, with unknown fields held
 * in the extension object so they are written back out.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeatureTimeNotifyResponse")]
  public partial class FeatureTimeNotifyResponse : global::ProtoBuf.IExtensible
  {
    public FeatureTimeNotifyResponse() {}
    
    /// <summary>
    /// Stays null unless tag 1 was present; on write, null means the field is left out entirely.
    /// </summary>
    private CommonFeatureTime _featureTimeData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"featureTimeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonFeatureTime featureTimeData
    {
      get { return _featureTimeData; }
      set { _featureTimeData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
