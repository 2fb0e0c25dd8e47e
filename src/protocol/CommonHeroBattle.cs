/*
 * Holds the CommonHeroBattle message: four strings under tags 1 to 4, and two ints, Id and HeroId,
 * under tags 5 and 6. protobuf-net reads and writes each property by its tag. Fields the contract
 * does not declare are kept through the extension object at the end of the class.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonHeroBattle")]
  public partial class CommonHeroBattle : global::ProtoBuf.IExtensible
  {
    public CommonHeroBattle() {}
    
    /// <summary>
    /// StartTime, Start, EndTime and End are plain strings on the wire. Nothing here parses or
    /// checks them, so any format rule has to be enforced wherever they are set.
    /// </summary>
    private string _StartTime = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private string _Start = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Start
    {
      get { return _Start; }
      set { _Start = value; }
    }
    private string _EndTime = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"EndTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string EndTime
    {
      get { return _EndTime; }
      set { _EndTime = value; }
    }
    private string _End = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"End", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string End
    {
      get { return _End; }
      set { _End = value; }
    }
    /// <summary>
    /// Id and HeroId use TwosComplement, which is an ordinary varint, so a negative value takes ten
    /// bytes on the wire.
    /// </summary>
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _HeroId = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int HeroId
    {
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    /// <summary>
    /// Holds unknown fields captured while reading, so they are written back out when this object
    /// is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
