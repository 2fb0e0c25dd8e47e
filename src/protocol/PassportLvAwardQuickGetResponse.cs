/*
 * Returns three award ints at fields 1 to 3 and a CommonUpdate at field 4, read and written by
 * protobuf-net through the attributed properties. The Response envelope carries this message at
 * field 179.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportLvAwardQuickGetResponse")]
  public partial class PassportLvAwardQuickGetResponse : global::ProtoBuf.IExtensible
  {
    public PassportLvAwardQuickGetResponse() {}
    
    /// <summary>
    /// Each award int is omitted when zero, so a reader gets 0 both for a missing award and for a
    /// zero award.
    /// </summary>
    private int _awardNormal = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardNormal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardNormal
    {
      get { return _awardNormal; }
      set { _awardNormal = value; }
    }
    private int _awardGood = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"awardGood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardGood
    {
      get { return _awardGood; }
      set { _awardGood = value; }
    }
    private int _awardPerfect = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"awardPerfect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardPerfect
    {
      get { return _awardPerfect; }
      set { _awardPerfect = value; }
    }
    /// <summary>
    /// commonUpdate is field 4 here with wire type 2, so its key is 0x22. When it is null, nothing
    /// is written for it.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Input fields whose numbers fall outside 1 to 4 are kept in the extension object, so they
    /// survive when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
