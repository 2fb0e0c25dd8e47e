/*
 * Returns an int battleTimes plus two repeated lists: CommonBoxInfo at tag 2 and CommonBoxSlotInfo
 * at tag 3. The lists are separate fields; nothing in this class pairs box entries with slot
 * entries or checks their counts.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBoxInfoResponse")]
  public partial class BattleBoxInfoResponse : global::ProtoBuf.IExtensible
  {
    public BattleBoxInfoResponse() {}
    
    /// <summary>
    /// 0 is the default and is omitted, so an absent tag 1 reads as 0.
    /// </summary>
    private int _battleTimes = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleTimes
    {
      get { return _battleTimes; }
      set { _battleTimes = value; }
    }
    /// <summary>
    /// Each item is a length-prefixed message repeated under tag 2. The getter hands out the live
    /// list, so changes to it change what is serialized.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonBoxInfo> _commonBoxInfo = new global::System.Collections.Generic.List<CommonBoxInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"commonBoxInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonBoxInfo> commonBoxInfo
    {
      get { return _commonBoxInfo; }
    }
    
    /// <summary>
    /// Slot entries repeat under tag 3 and are appended on decode.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonBoxSlotInfo> _commonBoxSlotInfo = new global::System.Collections.Generic.List<CommonBoxSlotInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"commonBoxSlotInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonBoxSlotInfo> commonBoxSlotInfo
    {
      get { return _commonBoxSlotInfo; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
