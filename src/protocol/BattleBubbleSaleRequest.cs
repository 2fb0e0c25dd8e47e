/*
 * Sends an int num and an int bubbleUid as tags 1 and 2, laid out exactly like
 * BattleBubbleBuyRequest.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBubbleSaleRequest")]
  public partial class BattleBubbleSaleRequest : global::ProtoBuf.IExtensible
  {
    public BattleBubbleSaleRequest() {}
    
    /// <summary>
    /// For num 2 and bubbleUid 9, the body is 0x08 0x02 0x10 0x09. With num 0, only the bubbleUid
    /// pair is sent.
    /// </summary>
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Both fields are optional varints with no range checks in this class.
    /// </summary>
    private int _bubbleUid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bubbleUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bubbleUid
    {
      get { return _bubbleUid; }
      set { _bubbleUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
