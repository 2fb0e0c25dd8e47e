/*
 * Bundles the CommonLuck message under tags 1 to 6. It holds two bool flags, status and
 * baoKuStatus, a repeated list of CommonLuckItem, the ints refreshTimes and baoKuValue, and a long
 * freeUnix. protobuf-net fills the scalar properties through their setters and the list through
 * its getter.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonLuck")]
  public partial class CommonLuck : global::ProtoBuf.IExtensible
  {
    public CommonLuck() {}
    
    private bool _status = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Read-only and created with the object, so it is never null. Reads append to it, so reusing
    /// an instance for a second read needs a Clear() first, or the entries double.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonLuckItem> _luckItemlist = new global::System.Collections.Generic.List<CommonLuckItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"luckItemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonLuckItem> luckItemlist
    {
      get { return _luckItemlist; }
    }
    
    private bool _baoKuStatus = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"baoKuStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool baoKuStatus
    {
      get { return _baoKuStatus; }
      set { _baoKuStatus = value; }
    }
    private int _refreshTimes = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refreshTimes
    {
      get { return _refreshTimes; }
      set { _refreshTimes = value; }
    }
    /// <summary>
    /// freeUnix is a long, so values beyond the int range fit. It still uses varint encoding, and
    /// zero is the default that is left off the wire.
    /// </summary>
    private long _freeUnix = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"freeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long freeUnix
    {
      get { return _freeUnix; }
      set { _freeUnix = value; }
    }
    /// <summary>
    /// baoKuValue and refreshTimes are plain ints with no checks in this class.
    /// </summary>
    private int _baoKuValue = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"baoKuValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baoKuValue
    {
      get { return _baoKuValue; }
      set { _baoKuValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
