/*
 * A protobuf-net message with a FEATURE_TIME_KEY id, three long values (beginTime, endTime and
 * playerEndTime) and a string ext. The id is field 5, after the values, so it is the last field
 * written even though it reads like a key.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonFeatureTime")]
  public partial class CommonFeatureTime : global::ProtoBuf.IExtensible
  {
    public CommonFeatureTime() {}
    
    /// <summary>
    /// beginTime and endTime are fields 1 and 3, with ext between them as field 2. All of them are
    /// optional, so a message may carry any subset.
    /// </summary>
    private long _beginTime = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"beginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long beginTime
    {
      get { return _beginTime; }
      set { _beginTime = value; }
    }
    private string _ext = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ext
    {
      get { return _ext; }
      set { _ext = value; }
    }
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    /// <summary>
    /// playerEndTime is a long kept separately from endTime. Both use plain varints, and 0 is
    /// skipped.
    /// </summary>
    private long _playerEndTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long playerEndTime
    {
      get { return _playerEndTime; }
      set { _playerEndTime = value; }
    }
    /// <summary>
    /// Defaults to FEATURE_TIME_KEY.FEATURE_TIME_NONE, and that value is not sent. A message whose
    /// id field is absent therefore decodes to FEATURE_TIME_NONE.
    /// </summary>
    private FEATURE_TIME_KEY _id = FEATURE_TIME_KEY.FEATURE_TIME_NONE;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FEATURE_TIME_KEY.FEATURE_TIME_NONE)]
    public FEATURE_TIME_KEY id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
