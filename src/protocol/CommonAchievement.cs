/*
 * Describes one achievement entry as a nested protobuf-net message: an int achievementId, an int
 * goalNum and a bool rewardState under tags 1 to 3. All three are optional and default to 0 or
 * false, so an entry left at its defaults with no extension data encodes to zero bytes.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonAchievement")]
  public partial class CommonAchievement : global::ProtoBuf.IExtensible
  {
    public CommonAchievement() {}
    
    private int _achievementId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"achievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achievementId
    {
      get { return _achievementId; }
      set { _achievementId = value; }
    }
    /// <summary>
    /// goalNum is carried as-is with no check against any target; 0 is skipped on the wire.
    /// </summary>
    private int _goalNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goalNum
    {
      get { return _goalNum; }
      set { _goalNum = value; }
    }
    /// <summary>
    /// Only two states exist; false is omitted and true costs one tag byte plus one value byte.
    /// </summary>
    private bool _rewardState = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool rewardState
    {
      get { return _rewardState; }
      set { _rewardState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
