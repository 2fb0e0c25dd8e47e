/*
 * Holds final competition details as one protobuf-net response: a noCompetition flag, a
 * finalCompetitionUnix long, competitionId and round ints, and a repeated list of FinalUserInfo at
 * field 5. Scalar fields default to false or zero and are skipped on write at those values. The
 * list writes one embedded entry per element.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionFinalNotifyInfoResponse")]
  public partial class CompetitionFinalNotifyInfoResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionFinalNotifyInfoResponse() {}
    
    private bool _noCompetition = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"noCompetition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool noCompetition
    {
      get { return _noCompetition; }
      set { _noCompetition = value; }
    }
    /// <summary>
    /// A long varint at field 2. Its default of zero is omitted, so an unset value and a zero value
    /// read back the same.
    /// </summary>
    private long _finalCompetitionUnix = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finalCompetitionUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long finalCompetitionUnix
    {
      get { return _finalCompetitionUnix; }
      set { _finalCompetitionUnix = value; }
    }
    private int _competitionId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"competitionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int competitionId
    {
      get { return _competitionId; }
      set { _competitionId = value; }
    }
    private int _round = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int round
    {
      get { return _round; }
      set { _round = value; }
    }
    /// <summary>
    /// Readonly with no setter, so decoding adds entries to the existing list. Merging a second
    /// message into the same instance appends its entries after the first message's.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FinalUserInfo> _finalUserInfoList = new global::System.Collections.Generic.List<FinalUserInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"finalUserInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FinalUserInfo> finalUserInfoList
    {
      get { return _finalUserInfoList; }
    }
    
    /// <summary>
    /// Keeps arriving fields numbered other than 1 to 5, created only when GetExtensionObject is
    /// called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
