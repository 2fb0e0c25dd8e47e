/*
 * Response carrying a long countdown at tag 1 and a CommonUpdate sub-message at tag 2, serialized
 * by protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FourHeroGiftBuyResponse")]
  public partial class FourHeroGiftBuyResponse : global::ProtoBuf.IExtensible
  {
    public FourHeroGiftBuyResponse() {}
    
    /// <summary>
    /// The long is varint-encoded without zigzag, so a countdown of 60 takes one byte after the key
    /// 0x08 while a negative value takes ten; 0 is left out and reads back as 0.
    /// </summary>
    private long _countdown = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"countdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long countdown
    {
      get { return _countdown; }
      set { _countdown = value; }
    }
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
