/*
 * Carries two counters back to the caller as a protobuf-net contract: an int challengeTimes under
 * tag 1 and a long nextChangeUnix under tag 2, both optional and starting at zero.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleTypeInfoResponse")]
  public partial class BattleTypeInfoResponse : global::ProtoBuf.IExtensible
  {
    public BattleTypeInfoResponse() {}
    
    /// <summary>
    /// Zero matches DefaultValue, so a zero count is not serialised and a reader cannot tell zero
    /// from absent.
    /// </summary>
    private int _challengeTimes = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"challengeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int challengeTimes
    {
      get { return _challengeTimes; }
      set { _challengeTimes = value; }
    }
    /// <summary>
    /// A long, so values past the int range fit; TwosComplement writes it as a plain varint, so
    /// 1,000,000,000 takes five bytes and any negative value takes ten.
    /// </summary>
    private long _nextChangeUnix = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextChangeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nextChangeUnix
    {
      get { return _nextChangeUnix; }
      set { _nextChangeUnix = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
