/*
 * Carries a hero id and a page id as a protobuf-net message at tags 1 and 2. Both are varint ints
 * that are left off the wire when zero. Any unknown tags read from the wire are kept in the
 * extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalPageBindRequest")]
  public partial class MedalPageBindRequest : global::ProtoBuf.IExtensible
  {
    public MedalPageBindRequest() {}
    
    private int _heroId = default(int);
    /// <summary>
    /// Tag 1 and the TwosComplement format fix the wire layout. A negative id is sent as a plain
    /// varint and costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    private int _pageId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pageId
    {
      get { return _pageId; }
      set { _pageId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
