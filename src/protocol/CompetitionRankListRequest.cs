/*
 * Wire message asking for a span of ranks through startRank and endRank under tags 2 and 3. No
 * member uses tag 1, and a bound left at 0 is not written.
 */
namespace protocol {

  /**
   * 争霸排行榜请求
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionRankListRequest")]
  public class CompetitionRankListRequest : global::ProtoBuf.IExtensible {
    private int _startRank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int startRank {
      get { return _startRank; }
      set { _startRank = value; }
    }

    private int _endRank;
    /// <summary>
    /// Nothing here checks that endRank is at least startRank; the values are sent as given, so 1
    /// and 50 each encode as a one-byte value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int endRank {
      get { return _endRank; }
      set { _endRank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
