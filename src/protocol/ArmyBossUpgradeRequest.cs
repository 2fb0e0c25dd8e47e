/*
 * Carries a boss upgrade request as a protobuf-net message, with bossId as field 1 and the useDiam
 * flag as field 2. Both fields are optional, so a value equal to its DefaultValue is left off the
 * wire and reads back as that default.
 */
namespace protocol {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyBossUpgradeRequest")]
  public class ArmyBossUpgradeRequest : global::ProtoBuf.IExtensible {
    private int _bossId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bossId {
      get { return _bossId; }
      set { _bossId = value; }
    }

    private bool _useDiam;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"useDiam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool useDiam {
      get { return _useDiam; }
      set { _useDiam = value; }
    }
    /// <summary>
    /// Holds fields this contract does not know, and is created only when asked for with
    /// createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
