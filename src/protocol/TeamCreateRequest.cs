/*
 * Packs a battle type, a team type, a client version string and a ban-pick flag into a
 * protobuf-net message under tags 1 to 4, with an extension store for tags it doesn't recognize.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamCreateRequest")]
  public partial class TeamCreateRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field starts at its DefaultValue. A freshly constructed request (ALL, NORMAL__, empty
    /// version, false) therefore serializes to zero bytes unless extensions were added, and the
    /// receiver sees all defaults.
    /// </summary>
    private BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    private TEAM_TYPE _teamType = TEAM_TYPE.NORMAL__;
    /// <summary>
    /// Empty string by default and not written when empty; a null version is not written either.
    /// </summary>
    private string _clientVersion = "";
    private bool _isBanPick = default(bool);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
    public TEAM_TYPE teamType
    {
      get { return _teamType; }
      set { _teamType = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clientVersion
    {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isBanPick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBanPick
    {
      get { return _isBanPick; }
      set { _isBanPick = value; }
    }

  
    #region ProtoBuf.IExtensible
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

}
