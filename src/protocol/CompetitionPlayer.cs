/*
 * Holds one player's state under tags 1 to 7: name, score, ranking, uid, a knock-out flag, a
 * 64-bit UTime and a round count. It is the payload of CompetitionV2PlayerUpdateResponse and the
 * item type of CompetitionV2StatusResponse.List.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionPlayer")]
  public partial class CompetitionPlayer : global::ProtoBuf.IExtensible
  {
    public CompetitionPlayer() {}
    
    /// <summary>
    /// Name and Uid default to the empty string, so empty values are skipped on write and absent
    /// tags decode as empty rather than null.
    /// </summary>
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// Score and Ranking are TwosComplement varints. A 0 is omitted, values from 1 to 127 take one
    /// byte, and any negative value takes ten bytes.
    /// </summary>
    private int _Score = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Score
    {
      get { return _Score; }
      set { _Score = value; }
    }
    private int _Ranking = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Ranking
    {
      get { return _Ranking; }
      set { _Ranking = value; }
    }
    private string _Uid = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Uid
    {
      get { return _Uid; }
      set { _Uid = value; }
    }
    /// <summary>
    /// false is omitted, so a reader cannot tell an explicit false from a missing tag 5.
    /// </summary>
    private bool _IsKnockOut = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsKnockOut", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsKnockOut
    {
      get { return _IsKnockOut; }
      set { _IsKnockOut = value; }
    }
    /// <summary>
    /// A 64-bit varint that holds values up to 2^63-1, and a 0 is not written.
    /// </summary>
    private long _UTime = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"UTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long UTime
    {
      get { return _UTime; }
      set { _UTime = value; }
    }
    private int _RoundCount = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"RoundCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RoundCount
    {
      get { return _RoundCount; }
      set { _RoundCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
