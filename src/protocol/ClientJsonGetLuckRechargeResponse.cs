/*
 * Describes the state of a luck recharge offer in one flat response: an open flag, two take
 * states, an end time, two reward ints, an rmb amount and a days count under tags 1 to 8. Each
 * field is optional with a DefaultValue equal to its initial value, so protobuf-net sends only
 * fields that differ from false, NON_TAKE or zero. The reward1 and reward1Taked pair, like reward2
 * and reward2Taked, are separate fields on the wire; nothing here ties a take state to its reward
 * value.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientJsonGetLuckRechargeResponse")]
  public partial class ClientJsonGetLuckRechargeResponse : global::ProtoBuf.IExtensible
  {
    public ClientJsonGetLuckRechargeResponse() {}
    
    /// <summary>
    /// false is the default and is not written; a true flag goes out as a one-byte varint 1.
    /// </summary>
    private bool _luckRechargeNeedOpen = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"luckRechargeNeedOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool luckRechargeNeedOpen
    {
      get { return _luckRechargeNeedOpen; }
      set { _luckRechargeNeedOpen = value; }
    }
    /// <summary>
    /// Both take states start at NON_TAKE, which is also their wire default, so an untaken reward
    /// adds no bytes and a missing tag reads back as NON_TAKE.
    /// </summary>
    private EXCLUSIVE_AWARD_TAKE_TYPE _reward1Taked = EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward1Taked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE)]
    public EXCLUSIVE_AWARD_TAKE_TYPE reward1Taked
    {
      get { return _reward1Taked; }
      set { _reward1Taked = value; }
    }
    private EXCLUSIVE_AWARD_TAKE_TYPE _reward2Taked = EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward2Taked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE)]
    public EXCLUSIVE_AWARD_TAKE_TYPE reward2Taked
    {
      get { return _reward2Taked; }
      set { _reward2Taked = value; }
    }
    /// <summary>
    /// A long varint; a zero endUnix is skipped, so a reader cannot tell 0 from absent.
    /// </summary>
    private long _endUnix = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endUnix
    {
      get { return _endUnix; }
      set { _endUnix = value; }
    }
    /// <summary>
    /// reward1 and reward2 are plain ints with no link to the enum take states; either may be 0 and
    /// is then omitted.
    /// </summary>
    private int _reward1 = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward1
    {
      get { return _reward1; }
      set { _reward1 = value; }
    }
    private int _reward2 = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward2
    {
      get { return _reward2; }
      set { _reward2 = value; }
    }
    /// <summary>
    /// Stored as an int with no unit conversion in this class; for example 300 is written as a
    /// two-byte varint and 0 is not written.
    /// </summary>
    private int _rmb = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rmb
    {
      get { return _rmb; }
      set { _rmb = value; }
    }
    /// <summary>
    /// days is likewise optional; a negative value is accepted and takes ten bytes on the wire.
    /// </summary>
    private int _days = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int days
    {
      get { return _days; }
      set { _days = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
