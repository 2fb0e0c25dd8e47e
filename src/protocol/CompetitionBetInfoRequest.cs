/*
 * Asks for bet information by round, a single optional int at field 1. Round 0 equals the default,
 * so a request for round 0 is sent as an empty message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionBetInfoRequest")]
  public partial class CompetitionBetInfoRequest : global::ProtoBuf.IExtensible
  {
    public CompetitionBetInfoRequest() {}
    
    private int _round = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int round
    {
      get { return _round; }
      set { _round = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
