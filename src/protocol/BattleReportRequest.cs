/*
 * Gathers a reportUid string (tag 1), a BATTLE_TYPE (tag 2), a repeated int32 list (tag 3), free
 * text (tag 4) and a 64-bit battleId (tag 5) into one protobuf-net message. Each optional scalar
 * is dropped when it is at its default.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleReportRequest")]
  public partial class BattleReportRequest : global::ProtoBuf.IExtensible
  {
    public BattleReportRequest() {}
    
    private string _reportUid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reportUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reportUid
    {
      get { return _reportUid; }
      set { _reportUid = value; }
    }
    /// <summary>
    /// ALL is the default and is never written.
    /// </summary>
    private BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    /// <summary>
    /// This is an unpacked repeated int32: entries such as 1, 4, 4 become three separate tag-3
    /// values. Decoding appends them in that order without removing the duplicate.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _checkBox = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"checkBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> checkBox
    {
      get { return _checkBox; }
    }
    
    /// <summary>
    /// No length limit is applied here, and the string travels length-prefixed as UTF-8.
    /// </summary>
    private string _text = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    /// <summary>
    /// Sits at tag 5 here, while several other messages put battleId at tag 1, so tag numbers
    /// cannot be assumed to match across types.
    /// </summary>
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
