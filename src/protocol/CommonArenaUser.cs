/*
 * Carries six integer counters for one player's arena record as a protobuf-net message, where each
 * property maps to a numbered field and getters and setters do nothing beyond plain storage. Every
 * property declares a default of zero, so a zero value is left off the wire when writing and reads
 * back as zero when the field is absent.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArenaUser")]
public class CommonArenaUser : global::ProtoBuf.IExtensible
{
  private int _WinNum;
  private int _FightNum;
  private int _RankId;
  private int _RankScore;
  private int _MaxRankId;
  private int _MaxRankScore;
  /// <summary>
  /// Holds fields read on tag numbers this class does not declare, so they survive a
  /// read-then-write round trip; it stays null until protobuf-net asks for it with createIfMissing
  /// set.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

  /// <summary>
  /// TwosComplement writes a plain varint: 5 fits in one byte after the one-byte key 0x08, while a
  /// negative value such as -1 takes ten bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"WinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int WinNum
  {
    get { return _WinNum; }
    set { _WinNum = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int FightNum
  {
    get { return _FightNum; }
    set { _FightNum = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int RankId
  {
    get { return _RankId; }
    set { _RankId = value; }
  }
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int RankScore
  {
    get { return _RankScore; }
    set { _RankScore = value; }
  }
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"MaxRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int MaxRankId
  {
    get { return _MaxRankId; }
    set { _MaxRankId = value; }
  }
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MaxRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int MaxRankScore
  {
    get { return _MaxRankScore; }
    set { _MaxRankScore = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
