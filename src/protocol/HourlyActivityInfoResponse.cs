/*
 * Carries one int awardTimes, field 1, through protobuf-net, and holds any unknown incoming fields
 * so they survive a re-write.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HourlyActivityInfoResponse")]
  public partial class HourlyActivityInfoResponse : global::ProtoBuf.IExtensible
  {
    public HourlyActivityInfoResponse() {}
    
    private int _awardTimes = default(int);
    /// <summary>
    /// Written as a plain varint. A value of 0 is the default and is left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardTimes
    {
      get { return _awardTimes; }
      set { _awardTimes = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension object is created lazily, on the first call that passes createIfMissing as
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
