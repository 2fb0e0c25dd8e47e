/*
 * Wire message holding one 64-bit battleId as protobuf field 1. Fields with unknown tags are kept
 * in the extension object, so re-encoding passes them on.
 */
namespace protocol {

  /**
   * 战斗服务器战斗结束请求
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleServerBattleEndRequest")]
  public class BattleServerBattleEndRequest : global::ProtoBuf.IExtensible {
    private long _battleId;
    /// <summary>
    /// Left at 0 the field is not written, so the receiver reads 0 either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId {
      get { return _battleId; }
      set { _battleId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
