/*
 * Carries a recharge count (tag 1) and a repeated list of int ids (tag 2) for protobuf-net.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EveryChargeInfoResponse")]
  public partial class EveryChargeInfoResponse : global::ProtoBuf.IExtensible
  {
    public EveryChargeInfoResponse() {}
    
    private int _rechargeNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rechargeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rechargeNum
    {
      get { return _rechargeNum; }
      set { _rechargeNum = value; }
    }
    /// <summary>
    /// The list is created once and only exposed by a getter; deserializing appends to it, so
    /// reading into a reused instance adds to the old ids. With no IsPacked, each id is written
    /// with its own tag, e.g. ids 3 and 5 give 0x10 0x03 0x10 0x05.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _takeIdList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"takeIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> takeIdList
    {
      get { return _takeIdList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
