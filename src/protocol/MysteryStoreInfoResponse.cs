/*
 * Same fields and tags as the dis reply: an int, dis, at tag 1 and CommonMysteryStore entries at
 * tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MysteryStoreInfoResponse")]
  public partial class MysteryStoreInfoResponse : global::ProtoBuf.IExtensible
  {
    public MysteryStoreInfoResponse() {}
    
    /// <summary>
    /// Varint int: 0 is omitted and negatives take ten bytes.
    /// </summary>
    private int _dis = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dis
    {
      get { return _dis; }
      set { _dis = value; }
    }
    /// <summary>
    /// Created once and never replaced. Deserializing into an existing instance appends to whatever
    /// the list already holds, so reuse without clearing keeps old entries. Wire order follows list
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonMysteryStore> _commonMysteryStoreList = new global::System.Collections.Generic.List<CommonMysteryStore>();
    [global::ProtoBuf.ProtoMember(2, Name=@"commonMysteryStoreList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonMysteryStore> commonMysteryStoreList
    {
      get { return _commonMysteryStoreList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
