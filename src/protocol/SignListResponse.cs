/*
 * Returns sign-in state as a protobuf-net message: a day count at field 1, per-day rewards at
 * field 2 and total-days rewards at field 3. Both reward lists are created with the object and
 * only filled, so an empty reply gives two empty lists, not null.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignListResponse")]
  public partial class SignListResponse : global::ProtoBuf.IExtensible
  {
    public SignListResponse() {}
    
    /// <summary>
    /// Defaults to 0 and is then left off the wire, so 0 and a missing field read the same.
    /// </summary>
    private int _allDays = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int allDays
    {
      get { return _allDays; }
      set { _allDays = value; }
    }
    private readonly global::System.Collections.Generic.List<CommonDayReward> _signRewardList = new global::System.Collections.Generic.List<CommonDayReward>();
    [global::ProtoBuf.ProtoMember(2, Name=@"signRewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonDayReward> signRewardList
    {
      get { return _signRewardList; }
    }
    
    /// <summary>
    /// Sits under its own tag apart from the per-day list, so the reader tells the two reward kinds
    /// apart by field number alone.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonTotalDayReward> _signTotalRewardList = new global::System.Collections.Generic.List<CommonTotalDayReward>();
    [global::ProtoBuf.ProtoMember(3, Name=@"signTotalRewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonTotalDayReward> signTotalRewardList
    {
      get { return _signTotalRewardList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
