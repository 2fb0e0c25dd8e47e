/*
 * Request carrying a long image id at tag 1, encoded as a varint; it has the same type as
 * FinalUserInfo.headImage.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeadImageBuyRequest")]
  public partial class HeadImageBuyRequest : global::ProtoBuf.IExtensible
  {
    public HeadImageBuyRequest() {}
    
    /// <summary>
    /// Being long rather than int, ids above 2147483647 fit; 0 is omitted and a negative id takes
    /// ten bytes since no zigzag is used.
    /// </summary>
    private long _headImageId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headImageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long headImageId
    {
      get { return _headImageId; }
      set { _headImageId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
