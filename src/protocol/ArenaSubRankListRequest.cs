/*
 * Request for a slice of a ranking, in protobuf fields 1 to 5. It names the ranking (rankType,
 * subType), says whether to show entries near the caller (isShowMyNear), and gives a rank range
 * from startRank to endRank.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaSubRankListRequest")]
  public partial class ArenaSubRankListRequest : global::ProtoBuf.IExtensible
  {
    public ArenaSubRankListRequest() {}
    
    /// <summary>
    /// The enum is written as its integer value with varint encoding. RANK_TYPE.NONE_ is both the
    /// initial value and the DefaultValue, so a request left at NONE_ sends no field 1 at all.
    /// </summary>
    private RANK_TYPE _rankType = RANK_TYPE.NONE_;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RANK_TYPE.NONE_)]
    public RANK_TYPE rankType
    {
      get { return _rankType; }
      set { _rankType = value; }
    }
    private int _subType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subType
    {
      get { return _subType; }
      set { _subType = value; }
    }
    /// <summary>
    /// False is the default and is not written; only true reaches the wire.
    /// </summary>
    private bool _isShowMyNear = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isShowMyNear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isShowMyNear
    {
      get { return _isShowMyNear; }
      set { _isShowMyNear = value; }
    }
    /// <summary>
    /// startRank and endRank are plain integers, and no ordering between them is enforced on this
    /// side. Both start at zero, which is omitted when serialized.
    /// </summary>
    private int _startRank = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int startRank
    {
      get { return _startRank; }
      set { _startRank = value; }
    }
    private int _endRank = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int endRank
    {
      get { return _endRank; }
      set { _endRank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
