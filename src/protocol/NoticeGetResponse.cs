/*
 * Reply bundling three repeated fields: CommonNoticeGg entries at tag 1, CommonNotice entries at
 * tag 2, and a list of nested int-to-bool key/value entries at tag 3. Each list is readonly and
 * filled by protobuf-net appending decoded items. The nested EventActionNoticeMapEntry type gives
 * field 3 the wire form protobuf uses for a map field: one message per pair, with the key at tag 1
 * and the value at tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NoticeGetResponse")]
  public partial class NoticeGetResponse : global::ProtoBuf.IExtensible
  {
    public NoticeGetResponse() {}
    
    private readonly global::System.Collections.Generic.List<CommonNoticeGg> _commonNoticeGgList = new global::System.Collections.Generic.List<CommonNoticeGg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"commonNoticeGgList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonNoticeGg> commonNoticeGgList
    {
      get { return _commonNoticeGgList; }
    }
    
    private readonly global::System.Collections.Generic.List<CommonNotice> _commonNoticeList = new global::System.Collections.Generic.List<CommonNotice>();
    [global::ProtoBuf.ProtoMember(2, Name=@"commonNoticeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonNotice> commonNoticeList
    {
      get { return _commonNoticeList; }
    }
    
    /// <summary>
    /// Kept as a list rather than a dictionary. Every pair is stored in arrival order and duplicate
    /// keys are not merged, so any lookup by key is left to the caller.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NoticeGetResponse.EventActionNoticeMapEntry> _eventActionNoticeMap = new global::System.Collections.Generic.List<NoticeGetResponse.EventActionNoticeMapEntry>();
    [global::ProtoBuf.ProtoMember(3, Name=@"eventActionNoticeMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NoticeGetResponse.EventActionNoticeMapEntry> eventActionNoticeMap
    {
      get { return _eventActionNoticeMap; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventActionNoticeMapEntry")]
    public partial class EventActionNoticeMapEntry : global::ProtoBuf.IExtensible
    {
      public EventActionNoticeMapEntry() {}
      
      /// <summary>
      /// The key is a varint int. A key of 0 is omitted on write and still reads back as 0.
      /// </summary>
      private int _key = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      /// <summary>
      /// False is the default and is not written, so an entry whose value is false carries only its
      /// key.
      /// </summary>
      private bool _value = default(bool);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool value
      {
        get { return _value; }
        set { _value = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
