/*
 * Returns a repeated list of ints, idList, as field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArrowDrawInfoResponse")]
  public partial class ArrowDrawInfoResponse : global::ProtoBuf.IExtensible
  {
    public ArrowDrawInfoResponse() {}
    
    /// <summary>
    /// Not packed, so ids [3, 7] go out as two separate tag-1 varints: 0x08 0x03, 0x08 0x07. Under
    /// TwosComplement, each negative id takes ten bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _idList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"idList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> idList
    {
      get { return _idList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
