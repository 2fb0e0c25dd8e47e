/*
 * Carries the dial state: an ingotNum count (tag 1), the list of LuckDialItem slots (tag 2) and
 * the list of LuckDialLog entries (tag 3). Both lists are created with the object and are filled
 * by appending during decoding.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyDialInfoResponse")]
  public partial class LuckyDialInfoResponse : global::ProtoBuf.IExtensible
  {
    public LuckyDialInfoResponse() {}
    
    /// <summary>
    /// Zero is not written, so an unset count and a count of 0 look the same to the reader.
    /// </summary>
    private int _ingotNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ingotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ingotNum
    {
      get { return _ingotNum; }
      set { _ingotNum = value; }
    }
    /// <summary>
    /// Slots keep the order they arrive in; a payload with no tag-2 fields leaves this list empty,
    /// never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LuckDialItem> _luckDialItemList = new global::System.Collections.Generic.List<LuckDialItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"luckDialItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LuckDialItem> luckDialItemList
    {
      get { return _luckDialItemList; }
    }
    
    private readonly global::System.Collections.Generic.List<LuckDialLog> _luckDialLogList = new global::System.Collections.Generic.List<LuckDialLog>();
    [global::ProtoBuf.ProtoMember(3, Name=@"luckDialLogList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LuckDialLog> luckDialLogList
    {
      get { return _luckDialLogList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
