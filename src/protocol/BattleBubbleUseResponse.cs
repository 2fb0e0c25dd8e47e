/*
 * Holds a reply with three optional members: a CommonUpdate message at tag 1, a bool at tag 2 and
 * a CommonBattleBubble message at tag 3. The nested messages are length-prefixed and dropped from
 * the output when null, and the bool is sent only when true.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBubbleUseResponse")]
  public partial class BattleBubbleUseResponse : global::ProtoBuf.IExtensible
  {
    public BattleBubbleUseResponse() {}
    
    /// <summary>
    /// Stays null when tag 1 is absent, so readers must check it before dereferencing.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// False matches the DefaultValue, so false is never written and a missing tag reads back as
    /// false.
    /// </summary>
    private bool _isSale = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isSale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSale
    {
      get { return _isSale; }
      set { _isSale = value; }
    }
    /// <summary>
    /// Null unless tag 3 arrives in the decoded bytes.
    /// </summary>
    private CommonBattleBubble _commonBattleBubble = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"commonBattleBubble", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonBattleBubble commonBattleBubble
    {
      get { return _commonBattleBubble; }
      set { _commonBattleBubble = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
