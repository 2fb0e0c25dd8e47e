/*
 * Names which reward to take by an integer idx, sent as an optional varint under tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckRechargeRewardTakeRequest")]
  public partial class LuckRechargeRewardTakeRequest : global::ProtoBuf.IExtensible
  {
    public LuckRechargeRewardTakeRequest() {}
    
    /// <summary>
    /// An idx of 0 is not written and decodes as 0; an idx of 300 takes two varint bytes after the
    /// tag.
    /// </summary>
    private int _idx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int idx
    {
      get { return _idx; }
      set { _idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
