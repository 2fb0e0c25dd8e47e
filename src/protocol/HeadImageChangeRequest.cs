/*
 * Request carrying a long id at tag 1 for protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeadImageChangeRequest")]
  public partial class HeadImageChangeRequest : global::ProtoBuf.IExtensible
  {
    public HeadImageChangeRequest() {}
    
    /// <summary>
    /// Defaults to 0, which is not written; an id of 300 goes out as 0x08 0xAC 0x02, and negatives
    /// take ten bytes without zigzag.
    /// </summary>
    private long _id = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
