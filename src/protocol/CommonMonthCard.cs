/*
 * Holds the takeNum and buyNum ints and a long endUnix, under tags 1 to 3 of the CommonMonthCard
 * message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMonthCard")]
  public partial class CommonMonthCard : global::ProtoBuf.IExtensible
  {
    public CommonMonthCard() {}
    
    private int _takeNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"takeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int takeNum
    {
      get { return _takeNum; }
      set { _takeNum = value; }
    }
    /// <summary>
    /// endUnix is a 64-bit field, so it can hold values beyond the int range. Its default of zero
    /// is omitted on write and returned when tag 2 is missing.
    /// </summary>
    private long _endUnix = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endUnix
    {
      get { return _endUnix; }
      set { _endUnix = value; }
    }
    /// <summary>
    /// buyNum and takeNum are kept apart with no check between them, so takeNum 4 with buyNum 1 is
    /// stored as given.
    /// </summary>
    private int _buyNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buyNum
    {
      get { return _buyNum; }
      set { _buyNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
