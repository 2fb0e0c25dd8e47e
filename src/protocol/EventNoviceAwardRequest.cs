/*
 * Request carrying an event id (tag 1) and a selected gift id (tag 2), both plain varint ints, for
 * protobuf-net to serialize; fields it does not know are kept in the extension store.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventNoviceAwardRequest")]
  public partial class EventNoviceAwardRequest : global::ProtoBuf.IExtensible
  {
    public EventNoviceAwardRequest() {}
    
    private int _eventNoviceId = default(int);
    /// <summary>
    /// A value equal to the DefaultValue of 0 is not written, so a reader sees 0 whether the id was
    /// 0 or never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventNoviceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int eventNoviceId
    {
      get { return _eventNoviceId; }
      set { _eventNoviceId = value; }
    }
    private int _selectedGiftId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selectedGiftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int selectedGiftId
    {
      get { return _selectedGiftId; }
      set { _selectedGiftId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
