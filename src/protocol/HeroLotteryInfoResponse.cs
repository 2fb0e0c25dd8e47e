/*
 * Pairs an int (field 1) with a repeated list of CommonHeroLotteryItem (field 2) for protobuf-net,
 * and keeps unread fields in an extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroLotteryInfoResponse")]
  public partial class HeroLotteryInfoResponse : global::ProtoBuf.IExtensible
  {
    public HeroLotteryInfoResponse() {}
    
    private int _value = default(int);
    /// <summary>
    /// A value of 0 is never written, and an absent field leaves it at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    /// <summary>
    /// This list is readonly with no setter, so callers fill or clear this same instance.
    /// Deserialization adds decoded items to it, so reading into an object that already has items
    /// appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonHeroLotteryItem> _heroLotteryList = new global::System.Collections.Generic.List<CommonHeroLotteryItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"heroLotteryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonHeroLotteryItem> heroLotteryList
    {
      get { return _heroLotteryList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
