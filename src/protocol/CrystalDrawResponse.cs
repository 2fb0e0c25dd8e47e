/*
 * Response with an optional CommonUpdate at tag 1 and a 64-bit crystalDrawFreeUnix at tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrystalDrawResponse")]
  public partial class CrystalDrawResponse : global::ProtoBuf.IExtensible
  {
    public CrystalDrawResponse() {}
    
    /// <summary>
    /// Left null when tag 1 is missing from the payload.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Written as a TwosComplement varint and skipped when 0. A reader gets 0 for a missing tag, so
    /// a value of 0 cannot carry a meaning separate from absence.
    /// </summary>
    private long _crystalDrawFreeUnix = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystalDrawFreeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long crystalDrawFreeUnix
    {
      get { return _crystalDrawFreeUnix; }
      set { _crystalDrawFreeUnix = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
