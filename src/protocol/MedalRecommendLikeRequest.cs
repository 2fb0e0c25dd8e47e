/*
 * Request carrying a uid string as field 1 and a hero id as field 2. Neither is required, so only
 * non-default values reach the wire.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalRecommendLikeRequest")]
  public partial class MedalRecommendLikeRequest : global::ProtoBuf.IExtensible
  {
    public MedalRecommendLikeRequest() {}
    
    /// <summary>
    /// The empty string is the default and is never written, so a receiver gets "" back for it, not
    /// null.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _heroId = default(int);
    /// <summary>
    /// Int in varint form; zero is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
