/*
 * Holds one team member's record as a protobuf-net message: identity strings, avatar ids, a
 * position, tId and several flags, under contiguous tags 1 to 10. Values equal to their
 * DefaultValue are omitted on write and restored from the field initializers on read, and unknown
 * tags go to the lazily created extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamUser")]
  public partial class TeamUser : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// uid is a string on this message, not a number. An empty uid is the default and is not sent,
    /// so it can't be told apart from an absent one.
    /// </summary>
    private string _uid = "";
    private string _name = "";
    /// <summary>
    /// Encoded as a varint: a negative id takes ten bytes, and 0 is not sent.
    /// </summary>
    private long _headImage = default(long);
    /// <summary>
    /// pos 0 is the default and is omitted. A user in position 0 is encoded with no tag 4, and
    /// readers get 0 back from the initializer.
    /// </summary>
    private int _pos = default(int);
    /// <summary>
    /// Shares the tId name with CommonBanPickStep but sits here at tag 5; tag numbers are scoped to
    /// each message.
    /// </summary>
    private int _tId = default(int);
    /// <summary>
    /// isLeader, isRobot and isReady are written only when true. Each true flag costs two bytes:
    /// one key byte, since tags 6, 9 and 10 all fit in a single byte, and one value byte.
    /// </summary>
    private bool _isLeader = default(bool);
    private int _headBoxId = default(int);
    private int _vipLevel = default(int);
    private bool _isRobot = default(bool);
    private bool _isReady = default(bool);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long headImage
    {
      get { return _headImage; }
      set { _headImage = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tId
    {
      get { return _tId; }
      set { _tId = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isLeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isLeader
    {
      get { return _isLeader; }
      set { _isLeader = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headBoxId
    {
      get { return _headBoxId; }
      set { _headBoxId = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isRobot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isRobot
    {
      get { return _isRobot; }
      set { _isRobot = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isReady", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isReady
    {
      get { return _isReady; }
      set { _isReady = value; }
    }

    #region ProtoBuf.IExtensible
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

}
