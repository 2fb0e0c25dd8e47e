/*
 * Sends one int num, field 1, through protobuf-net, and keeps any unknown fields read into it in
 * the extension slot.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteInvitorRewardBackNumTakeRequest")]
  public partial class InviteInvitorRewardBackNumTakeRequest : global::ProtoBuf.IExtensible
  {
    public InviteInvitorRewardBackNumTakeRequest() {}
    
    private int _num = default(int);
    /// <summary>
    /// Written as a plain varint, so 5 takes one byte and -1 takes ten. A num of 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
