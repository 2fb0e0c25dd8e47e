/*
 * Carries the reply to a boss upgrade as a protobuf-net message: armyBossUid as field 1, a
 * repeated list of int materials as field 2 and an optional CommonUpdate as field 3. Unknown
 * fields are kept in the extension object, so they are written again when the message is
 * re-serialized.
 */
using protocol;

namespace protocol {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyBossUpgradeResponse")]
  public class ArmyBossUpgradeResponse : global::ProtoBuf.IExtensible {
    private int _armyBossUid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armyBossUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int armyBossUid {
      get { return _armyBossUid; }
      set { _armyBossUid = value; }
    }
    /// <summary>
    /// The list is readonly and created empty, so it is never null. protobuf-net adds decoded items
    /// to this same list, and callers fill it with Add because there is no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _materialList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"materialList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> materialList {
      get { return _materialList; }
    }
  
    /// <summary>
    /// This field is null by default, and a null value is not written.
    /// </summary>
    private CommonUpdate _commonUpdate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
