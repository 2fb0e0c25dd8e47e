/*
 * Returns two ints, curHonorScore at field 1 and lastWeekHonorScore at field 2, for protobuf-net,
 * and keeps unread fields in an extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HonorScoreQueryResponse")]
  public partial class HonorScoreQueryResponse : global::ProtoBuf.IExtensible
  {
    public HonorScoreQueryResponse() {}
    
    private int _curHonorScore = default(int);
    /// <summary>
    /// Both scores use plain varints: 300 takes two bytes and a negative score takes ten. A score
    /// of 0 is the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curHonorScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curHonorScore
    {
      get { return _curHonorScore; }
      set { _curHonorScore = value; }
    }
    private int _lastWeekHonorScore = default(int);
    /// <summary>
    /// A missing field reads as 0, the same as a real 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastWeekHonorScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastWeekHonorScore
    {
      get { return _lastWeekHonorScore; }
      set { _lastWeekHonorScore = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
