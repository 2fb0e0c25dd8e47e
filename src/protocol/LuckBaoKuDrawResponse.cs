/*
 * Returns a draw result: a CommonUpdate under tag 1 and the list of CommonLuckItem entries drawn
 * under tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckBaoKuDrawResponse")]
  public partial class LuckBaoKuDrawResponse : global::ProtoBuf.IExtensible
  {
    public LuckBaoKuDrawResponse() {}
    
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Each element goes out as its own tag-2 sub-message in list order, and decoding adds them in
    /// the order read, so order on the wire carries over to the list. The list is created with the
    /// object and never replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonLuckItem> _luckItemList = new global::System.Collections.Generic.List<CommonLuckItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"luckItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonLuckItem> luckItemList
    {
      get { return _luckItemList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
