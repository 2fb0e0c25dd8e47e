/*
 * Returns two optional nested messages: a CommonUpdate at tag 1 and a single CommonBattleBubble at
 * tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBubbleBuyResponse")]
  public partial class BattleBubbleBuyResponse : global::ProtoBuf.IExtensible
  {
    public BattleBubbleBuyResponse() {}
    
    /// <summary>
    /// Null when tag 1 is missing. protobuf-net writes nothing for a null message field.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// One bubble, not a list. If tag 2 appears several times on the wire, protobuf-net merges the
    /// occurrences into one instance.
    /// </summary>
    private CommonBattleBubble _commonBattleBubble = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonBattleBubble", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonBattleBubble commonBattleBubble
    {
      get { return _commonBattleBubble; }
      set { _commonBattleBubble = value; }
    }
    /// <summary>
    /// Preserves tags this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
