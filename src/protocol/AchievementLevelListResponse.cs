/*
 * Response message for the achievement level list: two repeated nested-message lists plus three
 * integers (playerLevel, count, rank), mapped by protobuf-net to field numbers 1 to 5. The lists
 * have no setter, and deserialization fills the instances created at construction. They are
 * therefore never null, and they are empty when the reply has no entries.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchievementLevelListResponse")]
  public partial class AchievementLevelListResponse : global::ProtoBuf.IExtensible
  {
    public AchievementLevelListResponse() {}
    
    /// <summary>
    /// Repeated field 1: each CommonAchievement arrives as its own length-delimited entry and is
    /// appended in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonAchievement> _commonAchievement = new global::System.Collections.Generic.List<CommonAchievement>();
    [global::ProtoBuf.ProtoMember(1, Name=@"commonAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonAchievement> commonAchievement
    {
      get { return _commonAchievement; }
    }
    
    private readonly global::System.Collections.Generic.List<CommonAchievementLevel> _commonAchievementLevel = new global::System.Collections.Generic.List<CommonAchievementLevel>();
    [global::ProtoBuf.ProtoMember(2, Name=@"commonAchievementLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonAchievementLevel> commonAchievementLevel
    {
      get { return _commonAchievementLevel; }
    }
    
    /// <summary>
    /// Integer fields 3 to 5 use varint two's-complement encoding, so a zero value is omitted and a
    /// negative value costs ten bytes. A reader cannot tell a sent zero from an absent field.
    /// </summary>
    private int _playerLevel = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerLevel
    {
      get { return _playerLevel; }
      set { _playerLevel = value; }
    }
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Holds fields whose numbers this class does not declare, so they survive a read-then-write
    /// round trip. It is only allocated when the library asks with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
