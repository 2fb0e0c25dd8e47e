namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoBattleRecordRequest")]
  public partial class UserInfoBattleRecordRequest : global::ProtoBuf.IExtensible
  {
    public UserInfoBattleRecordRequest() {}
    
    /// <summary>
    /// An id of 0 is the default and is not written.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// uid starts as empty, not null. An empty uid equals the default and is not sent, so the
    /// server sees no uid.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
