/*
 * Carries one notice entry, a NOTICE_KEY and a bool state, as a protobuf-net contract. Members
 * travel by field numbers 1 and 2, so changing those numbers breaks peers, while renaming the
 * properties does not.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonNotice")]
  public partial class CommonNotice : global::ProtoBuf.IExtensible
  {
    public CommonNotice() {}
    
    /// <summary>
    /// Starts at the same member named in DefaultValue. An absent field 1 therefore reads back as
    /// MAIL, and a MAIL value is omitted when serializing.
    /// </summary>
    private NOTICE_KEY _noticeKey = NOTICE_KEY.MAIL;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"noticeKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(NOTICE_KEY.MAIL)]
    public NOTICE_KEY noticeKey
    {
      get { return _noticeKey; }
      set { _noticeKey = value; }
    }
    private bool _state = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true. It
    /// buffers field numbers this class does not declare, so they survive a read and rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
