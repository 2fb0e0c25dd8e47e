/*
 * Packs one record of twelve optional fields into a protobuf-net message. The strings sit at tags
 * 1 and 11, the int32 values at tags 2, 3, 6, 7, 8, 9 and 12 are sent as varints, and the floats
 * at tags 4, 5 and 10 are sent as fixed 4-byte values. Every scalar is skipped when it equals its
 * default, so a record that sets only uid and ctrl costs just those two fields on the wire.
 * BattleSyncRequest carries lists of these records.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleMsg")]
  public partial class BattleMsg : global::ProtoBuf.IExtensible
  {
    public BattleMsg() {}
    
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Varint encoding lets small non-negative codes take one byte each, while negatives take ten.
    /// </summary>
    private int _ctrl = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ctrl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ctrl
    {
      get { return _ctrl; }
      set { _ctrl = value; }
    }
    private int _val = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int val
    {
      get { return _val; }
      set { _val = value; }
    }
    /// <summary>
    /// FixedSize keeps each float at exactly four bytes plus its tag. Because 0.0 is the default, a
    /// coordinate of exactly 0 is never transmitted and simply reads back as 0.
    /// </summary>
    private float _posX = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    /// <summary>
    /// Uses the same fixed 4-byte format as posX, and the binary form is keyed by tag 5, not by the
    /// name.
    /// </summary>
    private float _posy = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"posy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float posy
    {
      get { return _posy; }
      set { _posy = value; }
    }
    private int _hit = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hit
    {
      get { return _hit; }
      set { _hit = value; }
    }
    private int _dir = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dir
    {
      get { return _dir; }
      set { _dir = value; }
    }
    private int _crit = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int crit
    {
      get { return _crit; }
      set { _crit = value; }
    }
    /// <summary>
    /// Zero is the default, so an hp of 0 is omitted and looks the same on receipt as an hp that
    /// was never set.
    /// </summary>
    private int _hp = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    /// <summary>
    /// The third FixedSize float in this message, at tag 10.
    /// </summary>
    private float _aDeg = default(float);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"aDeg", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float aDeg
    {
      get { return _aDeg; }
      set { _aDeg = value; }
    }
    /// <summary>
    /// Has the same empty-string default as uid, and both strings are length-prefixed on the wire.
    /// </summary>
    private string _kUid = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"kUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kUid
    {
      get { return _kUid; }
      set { _kUid = value; }
    }
    /// <summary>
    /// Tags 1 to 12 are all taken in this message, so any new member needs an unused number to keep
    /// existing readers decoding correctly.
    /// </summary>
    private int _hId = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hId
    {
      get { return _hId; }
      set { _hId = value; }
    }
    /// <summary>
    /// Holds fields with unrecognised tags that were met while reading, so extra fields from a
    /// sender survive when this object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
