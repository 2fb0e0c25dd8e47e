/*
 * Sends a LOTTERY_TYPE (field 1) and an int multi (field 2) through protobuf-net, with an
 * extension slot that keeps unknown fields across a read and a write.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroLotteryRewardRequest")]
  public partial class HeroLotteryRewardRequest : global::ProtoBuf.IExtensible
  {
    public HeroLotteryRewardRequest() {}
    
    /// <summary>
    /// DRAW_HERO is both the initial value and the declared default. Choosing it therefore sends no
    /// field 1, and a reader that gets no field 1 ends up with DRAW_HERO. A multi of 0 is likewise
    /// left out.
    /// </summary>
    private LOTTERY_TYPE _lotteryType = LOTTERY_TYPE.DRAW_HERO;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lotteryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LOTTERY_TYPE.DRAW_HERO)]
    public LOTTERY_TYPE lotteryType
    {
      get { return _lotteryType; }
      set { _lotteryType = value; }
    }
    private int _multi = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"multi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int multi
    {
      get { return _multi; }
      set { _multi = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
