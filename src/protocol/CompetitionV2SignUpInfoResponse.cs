/*
 * Response with one int PlayerNumber at tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionV2SignUpInfoResponse")]
  public partial class CompetitionV2SignUpInfoResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionV2SignUpInfoResponse() {}
    
    /// <summary>
    /// A 0 is not written, so a count of zero and a missing field both read back as 0. A negative
    /// value takes ten bytes on the wire.
    /// </summary>
    private int _PlayerNumber = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PlayerNumber
    {
      get { return _PlayerNumber; }
      set { _PlayerNumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
