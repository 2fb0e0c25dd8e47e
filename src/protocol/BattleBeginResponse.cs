/*
 * Returns one integer duration as field 1. No unit is given in this code.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBeginResponse")]
  public partial class BattleBeginResponse : global::ProtoBuf.IExtensible
  {
    public BattleBeginResponse() {}
    
    /// <summary>
    /// The default of 0 is not written. A duration of 300 encodes as tag 0x08 followed by the two
    /// varint bytes 0xAC 0x02.
    /// </summary>
    private int _duration = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int duration
    {
      get { return _duration; }
      set { _duration = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
