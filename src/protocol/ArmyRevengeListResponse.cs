/*
 * Wraps a repeated list of CommonArmyRevenge entries as field 1 of a protobuf-net message, with
 * unknown fields kept in the extension object.
 */
namespace protocol {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRevengeListResponse")]
  public class ArmyRevengeListResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The list is never null and has no setter. An empty list writes nothing, and decoding appends
    /// entries into this instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonArmyRevenge> _commonArmyRevengeList = new global::System.Collections.Generic.List<CommonArmyRevenge>();
    [global::ProtoBuf.ProtoMember(1, Name=@"commonArmyRevengeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArmyRevenge> commonArmyRevengeList {
      get { return _commonArmyRevengeList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
