/*
 * Pairs an int id and a LOTTERY_TYPE with one nested CommonItem, forming the CommonHeroLotteryItem
 * message under tags 1 to 3.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonHeroLotteryItem")]
  public partial class CommonHeroLotteryItem : global::ProtoBuf.IExtensible
  {
    public CommonHeroLotteryItem() {}
    
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Defaults to LOTTERY_TYPE.DRAW_HERO, so that value is not written, and a missing tag 2 reads
    /// back as DRAW_HERO.
    /// </summary>
    private LOTTERY_TYPE _lotteryType = LOTTERY_TYPE.DRAW_HERO;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lotteryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LOTTERY_TYPE.DRAW_HERO)]
    public LOTTERY_TYPE lotteryType
    {
      get { return _lotteryType; }
      set { _lotteryType = value; }
    }
    /// <summary>
    /// A nested message that stays null when tag 3 is absent, so code reading item must check for
    /// null before use. When it is null, nothing is written for tag 3.
    /// </summary>
    private CommonItem _item = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
