/*
 * Response under tags 1 to 6 combining an int Status, a list of CompetitionPlayer messages, Round,
 * JsonCompetitionId, Id and a 64-bit StartTime. Scalars equal to their zero DefaultValue are not
 * written, and the player list is filled in place during deserialization.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionV2StatusResponse")]
  public partial class CompetitionV2StatusResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionV2StatusResponse() {}
    
    /// <summary>
    /// Status, Round, JsonCompetitionId and Id all read as 0 when their tags are absent. This class
    /// gives no meaning to any particular Status value.
    /// </summary>
    private int _Status = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    /// <summary>
    /// Each player is written as its own tag 2 length-delimited message in list order, and decoding
    /// appends them in that same order. An empty list writes nothing and reads back as an empty
    /// list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CompetitionPlayer> _List = new global::System.Collections.Generic.List<CompetitionPlayer>();
    [global::ProtoBuf.ProtoMember(2, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CompetitionPlayer> List
    {
      get { return _List; }
    }
    
    private int _Round = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Round
    {
      get { return _Round; }
      set { _Round = value; }
    }
    private int _JsonCompetitionId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"JsonCompetitionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int JsonCompetitionId
    {
      get { return _JsonCompetitionId; }
      set { _JsonCompetitionId = value; }
    }
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// A 64-bit TwosComplement varint whose unit this class does not define, and a 0 is omitted on
    /// write.
    /// </summary>
    private long _StartTime = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
