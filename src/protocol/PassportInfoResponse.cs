/*
 * Reports passport state as seven int fields and one long, numbered 1 to 8, all varint-encoded and
 * all optional. Any field equal to zero is left off the wire, so a reader cannot tell an explicit
 * 0 from an absent field. The Response envelope carries this message at field 119.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportInfoResponse")]
  public partial class PassportInfoResponse : global::ProtoBuf.IExtensible
  {
    public PassportInfoResponse() {}
    
    /// <summary>
    /// termId is field 1 with key 0x08, so a value of 3 serializes as 0x08 0x03.
    /// </summary>
    private int _termId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"termId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int termId
    {
      get { return _termId; }
      set { _termId = value; }
    }
    /// <summary>
    /// lv is field 2 with key 0x10, and it is written only when nonzero.
    /// </summary>
    private int _lv = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lv
    {
      get { return _lv; }
      set { _lv = value; }
    }
    private int _grade = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    /// <summary>
    /// The three award ints at fields 4, 5 and 6 are independent fields. The same three names come
    /// back in PassportLvAwardQuickGetResponse at fields 1 to 3.
    /// </summary>
    private int _awardNormal = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"awardNormal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardNormal
    {
      get { return _awardNormal; }
      set { _awardNormal = value; }
    }
    private int _awardGood = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"awardGood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardGood
    {
      get { return _awardGood; }
      set { _awardGood = value; }
    }
    private int _awardPerfect = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"awardPerfect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardPerfect
    {
      get { return _awardPerfect; }
      set { _awardPerfect = value; }
    }
    /// <summary>
    /// exp at field 7 uses key 0x38. A value of 200 needs two payload bytes, 0xC8 0x01, because it
    /// exceeds 127.
    /// </summary>
    private int _exp = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// endTime is a long at field 8 under key 0x40. As a varint, any value below 2^35 fits in five
    /// bytes, and only a negative one spends all ten.
    /// </summary>
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
