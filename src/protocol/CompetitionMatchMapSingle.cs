/*
 * Describes one match as a protobuf-net message under tags 1 to 5: an int id, a list of
 * FinalUserInfo entries, a winUser string, an end flag and a list of int scores.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionMatchMapSingle")]
  public partial class CompetitionMatchMapSingle : global::ProtoBuf.IExtensible
  {
    public CompetitionMatchMapSingle() {}
    
    /// <summary>
    /// An id of 0 is not written, so a zero id and an absent tag 1 decode the same way.
    /// </summary>
    private int _matchId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int matchId
    {
      get { return _matchId; }
      set { _matchId = value; }
    }
    /// <summary>
    /// The list is getter-only and the deserializer appends into it, so merging into a reused
    /// instance grows the list instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FinalUserInfo> _userList = new global::System.Collections.Generic.List<FinalUserInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"userList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FinalUserInfo> userList
    {
      get { return _userList; }
    }
    
    /// <summary>
    /// The empty string is both the starting value and the DefaultValue, so an empty winUser is
    /// never sent and a missing tag 3 reads back as empty, not null.
    /// </summary>
    private string _winUser = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string winUser
    {
      get { return _winUser; }
      set { _winUser = value; }
    }
    private bool _end = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool end
    {
      get { return _end; }
      set { _end = value; }
    }
    /// <summary>
    /// IsPacked is not set, so each score is written with its own tag 5 and a TwosComplement
    /// varint. A negative score such as -1 takes ten bytes plus its tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _gameScore = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"gameScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> gameScore
    {
      get { return _gameScore; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
