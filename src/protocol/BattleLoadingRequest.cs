/*
 * Holds one int32 percent value at tag 1, varint-encoded.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLoadingRequest")]
  public partial class BattleLoadingRequest : global::ProtoBuf.IExtensible
  {
    public BattleLoadingRequest() {}
    
    /// <summary>
    /// No clamping happens here: 0 is skipped on write, and values such as 150 or -5 pass through
    /// unchanged, the negative one taking ten bytes.
    /// </summary>
    private int _percent = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int percent
    {
      get { return _percent; }
      set { _percent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
