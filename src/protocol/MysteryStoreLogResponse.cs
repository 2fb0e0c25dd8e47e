/*
 * Reply consisting only of a repeated list of CommonMysteryStoreLog at tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MysteryStoreLogResponse")]
  public partial class MysteryStoreLogResponse : global::ProtoBuf.IExtensible
  {
    public MysteryStoreLogResponse() {}
    
    /// <summary>
    /// Has no setter. An empty list sends an empty message, and decoded entries are appended in
    /// wire order. An instance reused for a second read keeps its earlier entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonMysteryStoreLog> _list = new global::System.Collections.Generic.List<CommonMysteryStoreLog>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonMysteryStoreLog> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
