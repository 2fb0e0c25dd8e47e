/*
 * Request naming one hero by id, carried as varint field 1 by protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalRecommendRequest")]
  public partial class MedalRecommendRequest : global::ProtoBuf.IExtensible
  {
    public MedalRecommendRequest() {}
    
    /// <summary>
    /// The parameterless constructor and this initializer give protobuf-net a ready object before
    /// it applies wire data. An absent field leaves 0.
    /// </summary>
    private int _heroId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
