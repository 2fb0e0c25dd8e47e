/*
 * Request carrying one FEATURE_TIME_KEY enum at tag 1, encoded as a varint of its numeric value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDataInfoRequest")]
  public partial class EventDataInfoRequest : global::ProtoBuf.IExtensible
  {
    public EventDataInfoRequest() {}
    
    /// <summary>
    /// FEATURE_TIME_KEY.FEATURE_TIME_NONE is the DefaultValue, so that key is never sent and an
    /// empty request decodes back to it.
    /// </summary>
    private FEATURE_TIME_KEY _featureTimeKey = FEATURE_TIME_KEY.FEATURE_TIME_NONE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"featureTimeKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FEATURE_TIME_KEY.FEATURE_TIME_NONE)]
    public FEATURE_TIME_KEY featureTimeKey
    {
      get { return _featureTimeKey; }
      set { _featureTimeKey = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
