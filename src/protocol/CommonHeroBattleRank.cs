/*
 * Describes one entry of the CommonHeroBattleRank message under tags 1 to 10. These are rank,
 * value1, value2, name, level, uid, vipLevel and three blue-vip fields. protobuf-net maps each
 * property to its tag. The class is partial, so more members can be declared for it in another
 * file without editing this one.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonHeroBattleRank")]
  public partial class CommonHeroBattleRank : global::ProtoBuf.IExtensible
  {
    public CommonHeroBattleRank() {}
    
    /// <summary>
    /// rank, value1 and value2 are separate varints. Nothing in this class ties them together or
    /// orders entries by them.
    /// </summary>
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _value1 = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value1
    {
      get { return _value1; }
      set { _value1 = value; }
    }
    private int _value2 = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value2
    {
      get { return _value2; }
      set { _value2 = value; }
    }
    /// <summary>
    /// Defaults to an empty string rather than null, so a message read without tag 4 still gives a
    /// non-null name.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// uid travels as a length-prefixed string rather than as a number.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// Starts at BLUE_VIP_TYPE.COMMON, which matches the DefaultValue attribute. An object left at
    /// COMMON writes nothing for tag 8, and a reader that sees no tag 8 falls back to COMMON.
    /// </summary>
    private BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
    public BLUE_VIP_TYPE blueVipType
    {
      get { return _blueVipType; }
      set { _blueVipType = value; }
    }
    private int _blueVipLevel = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blueVipLevel
    {
      get { return _blueVipLevel; }
      set { _blueVipLevel = value; }
    }
    /// <summary>
    /// A false isBlueYearVip equals the default and is skipped when writing. True is written as the
    /// varint 1.
    /// </summary>
    private bool _isBlueYearVip = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueYearVip
    {
      get { return _isBlueYearVip; }
      set { _isBlueYearVip = value; }
    }
    /// <summary>
    /// Keeps fields from tags this contract does not declare, so extra data from a newer sender
    /// survives a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
