/*
 * Wire message with five optional scalar fields under tags 1 to 5. A field still at its default of
 * 0 or false is left out of the encoded bytes, and fields the reader does not know are kept in the
 * extension object.
 */
namespace protocol {

  /**
   * 战斗开始请求
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleStartRequest")]
  public class BattleStartRequest : global::ProtoBuf.IExtensible {
    private long _battleId;
    /// <summary>
    /// TwosComplement writes the value as a plain varint: 300 takes two bytes, while any negative
    /// id takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId {
      get { return _battleId; }
      set { _battleId = value; }
    }

    private bool _isBattleWithFriend;
    /// <summary>
    /// A bool is sent as varint 0 or 1, and false is omitted entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isBattleWithFriend", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBattleWithFriend {
      get { return _isBattleWithFriend; }
      set { _isBattleWithFriend = value; }
    }

    private int _heroId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }

    private int _skinId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int skinId {
      get { return _skinId; }
      set { _skinId = value; }
    }

    private int _teamBattlePersonNum;
    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire, so renaming the property is
    /// harmless but changing 5 breaks peers that still use 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"teamBattlePersonNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int teamBattlePersonNum {
      get { return _teamBattlePersonNum; }
      set { _teamBattlePersonNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is created lazily, only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
