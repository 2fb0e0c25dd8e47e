/*
 * Returns three nested messages and three ints: CommonFirstRecharge at field 1, CommonUpdate at
 * field 2 and CommonMonthCard at field 5, plus rmb, vipLevel and rechargeId at fields 3, 4 and 6.
 * Every field is optional, and protobuf-net writes them in field order. The Response envelope
 * carries this message at field 113.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeResponse")]
  public partial class RechargeResponse : global::ProtoBuf.IExtensible
  {
    public RechargeResponse() {}
    
    /// <summary>
    /// Each nested field stays null after reading unless its number appears in the input. Consumers
    /// of commonFirstRecharge, commonUpdate and card therefore have to test them for null.
    /// </summary>
    private CommonFirstRecharge _commonFirstRecharge = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonFirstRecharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonFirstRecharge commonFirstRecharge
    {
      get { return _commonFirstRecharge; }
      set { _commonFirstRecharge = value; }
    }
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// rmb and vipLevel are varints under keys 0x18 and 0x20. An rmb of 648 is written as 0x18 0x88
    /// 0x05.
    /// </summary>
    private int _rmb = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rmb
    {
      get { return _rmb; }
      set { _rmb = value; }
    }
    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// card is field 5 with key 0x2A, and in write order it sits between vipLevel and rechargeId.
    /// </summary>
    private CommonMonthCard _card = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMonthCard card
    {
      get { return _card; }
      set { _card = value; }
    }
    /// <summary>
    /// A rechargeId of 0 is dropped, so a reader cannot tell it apart from a response that carries
    /// no rechargeId.
    /// </summary>
    private int _rechargeId = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rechargeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rechargeId
    {
      get { return _rechargeId; }
      set { _rechargeId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
