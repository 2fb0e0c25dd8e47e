/*
 * Message with one long countdown at tag 1, the same field and tag as the countdown in
 * FourHeroGiftBuyResponse.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FourHeroGiftNotifyResponse")]
  public partial class FourHeroGiftNotifyResponse : global::ProtoBuf.IExtensible
  {
    public FourHeroGiftNotifyResponse() {}
    
    /// <summary>
    /// Defaults to 0 and is skipped on write when 0, so an absent field and a zero countdown look
    /// the same to the reader.
    /// </summary>
    private long _countdown = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"countdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long countdown
    {
      get { return _countdown; }
      set { _countdown = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
