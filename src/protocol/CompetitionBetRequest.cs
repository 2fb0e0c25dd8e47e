/*
 * Sends matchId, a chooseUser string and a moneyIndex as protobuf-net fields 1, 2 and 3, each
 * omitted when zero or empty.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionBetRequest")]
  public partial class CompetitionBetRequest : global::ProtoBuf.IExtensible
  {
    public CompetitionBetRequest() {}
    
    private int _matchId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int matchId
    {
      get { return _matchId; }
      set { _matchId = value; }
    }
    /// <summary>
    /// Field 2 here but field 3 in CompetitionBetInfo. Copying values between the two types must go
    /// property by property, not by reusing serialized bytes.
    /// </summary>
    private string _chooseUser = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chooseUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chooseUser
    {
      get { return _chooseUser; }
      set { _chooseUser = value; }
    }
    /// <summary>
    /// moneyIndex 0 is the default and is not written, so the receiver sees 0 whether it was set or
    /// left alone.
    /// </summary>
    private int _moneyIndex = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"moneyIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int moneyIndex
    {
      get { return _moneyIndex; }
      set { _moneyIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
