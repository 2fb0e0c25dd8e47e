/*
 * Carries six competition battle settings in one protobuf-net response: two bools, isFinal and
 * isOn; a BATTLE_TYPE; and three ints, diamPool, limitBattleNum and battleNum. Every field is
 * optional and defaults to false, zero or BATTLE_TYPE.ALL, so an omitted field reads back as that
 * default. A receiver cannot tell an omitted isOn from an explicit false.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionBattleInfoResponse")]
  public partial class CompetitionBattleInfoResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionBattleInfoResponse() {}
    
    private bool _isFinal = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isFinal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isFinal
    {
      get { return _isFinal; }
      set { _isFinal = value; }
    }
    /// <summary>
    /// Starts at BATTLE_TYPE.ALL to match its DefaultValue, so ALL is never sent and any other
    /// member is written as its integer value.
    /// </summary>
    private BATTLE_TYPE _randBattleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"randBattleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE randBattleType
    {
      get { return _randBattleType; }
      set { _randBattleType = value; }
    }
    private int _diamPool = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diamPool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamPool
    {
      get { return _diamPool; }
      set { _diamPool = value; }
    }
    private bool _isOn = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isOn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isOn
    {
      get { return _isOn; }
      set { _isOn = value; }
    }
    /// <summary>
    /// limitBattleNum and battleNum are independent fields with plain setters. For example, a limit
    /// of 3 with battleNum 5 is stored and sent exactly as set.
    /// </summary>
    private int _limitBattleNum = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"limitBattleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitBattleNum
    {
      get { return _limitBattleNum; }
      set { _limitBattleNum = value; }
    }
    private int _battleNum = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleNum
    {
      get { return _battleNum; }
      set { _battleNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
