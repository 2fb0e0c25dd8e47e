/*
 * Defines a two-field protobuf-net message pairing a BATTLE_TYPE with an int score under tags 1
 * and 2. Each field is left off the wire while it equals its declared default. Fields with unknown
 * tags go to the extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonBattleEscape")]
  public partial class CommonBattleEscape : global::ProtoBuf.IExtensible
  {
    public CommonBattleEscape() {}
    
    /// <summary>
    /// No initializer, so this starts at the enum's zero value. Only a value equal to
    /// BATTLE_TYPE.ALL is skipped on write.
    /// </summary>
    private BATTLE_TYPE _battleType;
    private int _score = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
