/*
 * Sends an int awardId at field 1 and a bool isBlueVip at field 2. Both are optional, and both are
 * left out when they hold their defaults.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QQAwardReceiveRequest")]
  public partial class QQAwardReceiveRequest : global::ProtoBuf.IExtensible
  {
    public QQAwardReceiveRequest() {}
    
    private int _awardId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardId
    {
      get { return _awardId; }
      set { _awardId = value; }
    }
    /// <summary>
    /// isBlueVip travels as a one-byte varint under key 0x10, with 1 for true. false equals the
    /// default and is not written, so awardId 9 with false encodes as only 0x08 0x09.
    /// </summary>
    private bool _isBlueVip = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isBlueVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueVip
    {
      get { return _isBlueVip; }
      set { _isBlueVip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
