/*
 * Reply with a single int, onlineDuration, at tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineDurationResponse")]
  public partial class OnlineDurationResponse : global::ProtoBuf.IExtensible
  {
    public OnlineDurationResponse() {}
    
    /// <summary>
    /// Sent as a varint and omitted when 0, so 0 and a missing value decode alike. For example, 300
    /// is written as two bytes after the tag.
    /// </summary>
    private int _onlineDuration = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"onlineDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int onlineDuration
    {
      get { return _onlineDuration; }
      set { _onlineDuration = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
