/*
 * Wire message describing a team: its teamId, battleType and teamType, display data such as name,
 * headImage and headBoxId, rank values, vip fields and two flags, under tags 1 to 14. Each
 * optional field equal to its declared default is omitted when encoding, so the receiver reads
 * that default back. Strings start as empty rather than null, and unknown tags are kept in the
 * extension object.
 */
namespace protocol {

  /**
   * 根据ID获取团队信息请求的恢复消息
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamByApplyResponse")]
  public class TeamByApplyResponse : global::ProtoBuf.IExtensible {
    private long _teamId;
    /// <summary>
    /// teamId is a signed 64-bit varint; a positive id below 128 costs one byte, and a negative one
    /// costs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long teamId {
      get { return _teamId; }
      set { _teamId = value; }
    }

    private BATTLE_TYPE _battleType;
    /// <summary>
    /// The enum is sent by its integer value; a value equal to BATTLE_TYPE.ALL is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType {
      get { return _battleType; }
      set { _battleType = value; }
    }

    /// <summary>
    /// Initialized to string.Empty so the getter returns an empty string when no name arrives; an
    /// empty name is also not written.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    private long _headImage;
    /// <summary>
    /// headImage is a long, not a string, so its varint size grows with the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long headImage {
      get { return _headImage; }
      set { _headImage = value; }
    }

    private int _rankId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int rankId {
      get { return _rankId; }
      set { _rankId = value; }
    }

    private int _maxRankId;
    /// <summary>
    /// rankId and maxRankId are independent fields; nothing here keeps rankId within maxRankId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRankId {
      get { return _maxRankId; }
      set { _maxRankId = value; }
    }

    /// <summary>
    /// Follows the same empty-string start and omission rule as name.
    /// </summary>
    private string _uid = string.Empty;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string uid {
      get { return _uid; }
      set { _uid = value; }
    }

    private int _headBoxId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int headBoxId {
      get { return _headBoxId; }
      set { _headBoxId = value; }
    }

    private int _vipLevel;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    private TEAM_TYPE _teamType;
    /// <summary>
    /// Sent as an integer varint; TEAM_TYPE.NORMAL__ is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
    public TEAM_TYPE teamType {
      get { return _teamType; }
      set { _teamType = value; }
    }

    private BLUE_VIP_TYPE _blueVipType;
    /// <summary>
    /// Sent as an integer varint; BLUE_VIP_TYPE.COMMON is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
    public BLUE_VIP_TYPE blueVipType {
      get { return _blueVipType; }
      set { _blueVipType = value; }
    }

    private int _blueVipLevel;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int blueVipLevel {
      get { return _blueVipLevel; }
      set { _blueVipLevel = value; }
    }

    private bool _isBlueYearVip;
    /// <summary>
    /// Bools go out as varint 0 or 1 and false is dropped, so a message with isBlueYearVip and
    /// isBanPick both false carries neither.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueYearVip {
      get { return _isBlueYearVip; }
      set { _isBlueYearVip = value; }
    }

    private bool _isBanPick;
    /// <summary>
    /// Tag 14 is the highest here. Tags up to 15 need a one-byte key, so a next field at 16 would
    /// take two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isBanPick", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBanPick {
      get { return _isBanPick; }
      set { _isBanPick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns the stored unknown-field extension, creating it only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
