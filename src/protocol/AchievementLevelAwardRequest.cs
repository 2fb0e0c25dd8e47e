/*
 * Request message holding one achievement level id, written and read by protobuf-net as field 1. A
 * zero id equals the declared default, so it is left off the wire and the receiver sees the same
 * thing as an unset field.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchievementLevelAwardRequest")]
  public partial class AchievementLevelAwardRequest : global::ProtoBuf.IExtensible
  {
    public AchievementLevelAwardRequest() {}
    
    private int _achievementlevId = default(int);
    /// <summary>
    /// The field is varint encoded in two's complement, so a negative id takes ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"achievementlevId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achievementlevId
    {
      get { return _achievementlevId; }
      set { _achievementlevId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
