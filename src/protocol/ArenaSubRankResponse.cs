/*
 * Reply with three integers, rank, score and rankId, in protobuf fields 1 to 3. Each is varint
 * encoded and omitted when zero.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaSubRankResponse")]
  public partial class ArenaSubRankResponse : global::ProtoBuf.IExtensible
  {
    public ArenaSubRankResponse() {}
    
    /// <summary>
    /// After deserialization a zero rank cannot be told apart from a missing one, since both yield
    /// the field's initial zero.
    /// </summary>
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _score = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _rankId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankId
    {
      get { return _rankId; }
      set { _rankId = value; }
    }
    /// <summary>
    /// Keeps fields with other numbers from the sender, so writing the object back out does not
    /// lose them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
