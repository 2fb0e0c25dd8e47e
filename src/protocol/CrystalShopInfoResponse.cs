/*
 * Response with a CommonCrystal list at tag 1, an int crystalIntegral at tag 2 and a 64-bit
 * nextFreshTimeStamp at tag 3. Here crystalIntegral is at tag 2, while CrystalShopBuyResponse puts
 * it at tag 1, so bytes of one class do not decode correctly as the other.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrystalShopInfoResponse")]
  public partial class CrystalShopInfoResponse : global::ProtoBuf.IExtensible
  {
    public CrystalShopInfoResponse() {}
    
    /// <summary>
    /// Filled in place by appending. An empty list sends nothing and decodes as an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonCrystal> _list = new global::System.Collections.Generic.List<CommonCrystal>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonCrystal> list
    {
      get { return _list; }
    }
    
    private int _crystalIntegral = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystalIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int crystalIntegral
    {
      get { return _crystalIntegral; }
      set { _crystalIntegral = value; }
    }
    /// <summary>
    /// A zero timestamp is not written, and a missing tag 3 reads back as 0.
    /// </summary>
    private long _nextFreshTimeStamp = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextFreshTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long nextFreshTimeStamp
    {
      get { return _nextFreshTimeStamp; }
      set { _nextFreshTimeStamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
