/*
 * Carries the CommonInfoHero message: equipSkinId, starLevel, heroId, proficiency, fightNum,
 * winNum, index and maxIndex. Each is an int under tags 1 to 8. Every property is an independent
 * field. protobuf-net fills them in whatever tag order arrives and leaves missing ones at zero.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonInfoHero")]
  public partial class CommonInfoHero : global::ProtoBuf.IExtensible
  {
    public CommonInfoHero() {}
    
    /// <summary>
    /// An equipSkinId of zero is the default and is omitted on write, so zero and absent look the
    /// same to a reader.
    /// </summary>
    private int _equipSkinId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equipSkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equipSkinId
    {
      get { return _equipSkinId; }
      set { _equipSkinId = value; }
    }
    private int _starLevel = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starLevel
    {
      get { return _starLevel; }
      set { _starLevel = value; }
    }
    /// <summary>
    /// heroId sits at tag 3, not tag 1. The tag numbers, not the order of the properties here, fix
    /// the wire layout, so renumbering a tag breaks data already written.
    /// </summary>
    private int _heroId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private int _proficiency = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"proficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int proficiency
    {
      get { return _proficiency; }
      set { _proficiency = value; }
    }
    /// <summary>
    /// fightNum and winNum are stored separately, and no rule here keeps winNum at or below
    /// fightNum. An integer ratio such as winNum / fightNum throws DivideByZeroException when
    /// fightNum is zero.
    /// </summary>
    private int _fightNum = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fightNum
    {
      get { return _fightNum; }
      set { _fightNum = value; }
    }
    private int _winNum = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winNum
    {
      get { return _winNum; }
      set { _winNum = value; }
    }
    /// <summary>
    /// index and maxIndex are two plain ints, and the class does not clamp index to maxIndex. For
    /// example, index 5 with maxIndex 3 deserializes unchanged.
    /// </summary>
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _maxIndex = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxIndex
    {
      get { return _maxIndex; }
      set { _maxIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
