/*
 * Describes one army entry as a nested protobuf-net message with eight optional fields: icon,
 * name, num, commanderName, iconText, notice, id and limitRankId under tags 1 to 8. Strings start
 * empty and ints at 0, matching each DefaultValue, so only changed fields reach the wire. Tag
 * numbers, not declaration names, define the encoding, so id travels as tag 7.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArmy")]
  public partial class CommonArmy : global::ProtoBuf.IExtensible
  {
    public CommonArmy() {}
    
    /// <summary>
    /// icon and iconText are separate fields with separate tags; nothing here keeps them
    /// consistent.
    /// </summary>
    private int _icon = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// Text fields go out as length-prefixed UTF-8; an empty name is not written and reads back as
    /// an empty string.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// num is a plain int: 0 is skipped, and a negative count is accepted and encodes in ten bytes.
    /// </summary>
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private string _commanderName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commanderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string commanderName
    {
      get { return _commanderName; }
      set { _commanderName = value; }
    }
    private string _iconText = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iconText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string iconText
    {
      get { return _iconText; }
      set { _iconText = value; }
    }
    /// <summary>
    /// notice has no length cap in this class; a 200-byte notice costs one tag byte, two
    /// length-prefix bytes and the 200 bytes.
    /// </summary>
    private string _notice = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    /// <summary>
    /// Tag 7 is set by the ProtoMember attribute; renumbering it would make payloads written with
    /// the current layout decode into the wrong field.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// limitRankId defaults to 0 and is then omitted; nothing here compares it with any rank.
    /// </summary>
    private int _limitRankId = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"limitRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitRankId
    {
      get { return _limitRankId; }
      set { _limitRankId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
