/*
 * Response with three optional int varint fields, Id, Ranking and Award, at tags 1 to 3.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionV2AwardStatusResponse")]
  public partial class CompetitionV2AwardStatusResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionV2AwardStatusResponse() {}
    
    /// <summary>
    /// Each of these ints is omitted when it is 0. A message where all three are 0 encodes as zero
    /// bytes and decodes back to the same all-zero state.
    /// </summary>
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Ranking = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    /// <summary>
    /// Award is read as a plain int with no range applied, and a negative value is sent as a
    /// ten-byte varint.
    /// </summary>
    private int _Award = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Award
    {
      get { return _Award; }
      set { _Award = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
