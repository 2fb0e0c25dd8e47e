/*
 * Request naming one ranking by its RANK_TYPE in protobuf field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaSubRankRequest")]
  public partial class ArenaSubRankRequest : global::ProtoBuf.IExtensible
  {
    public ArenaSubRankRequest() {}
    
    /// <summary>
    /// Left at RANK_TYPE.NONE_, the field matches its DefaultValue and is omitted, so the message
    /// goes out empty.
    /// </summary>
    private RANK_TYPE _rankType = RANK_TYPE.NONE_;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RANK_TYPE.NONE_)]
    public RANK_TYPE rankType
    {
      get { return _rankType; }
      set { _rankType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
